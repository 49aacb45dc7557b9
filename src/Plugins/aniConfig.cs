/*
 * On Awake, sets animClip's playback speed on this object's Animation to animSpeed, which defaults
 * to 1.
 */
using UnityEngine;

[System.Serializable]
public class aniConfig : MonoBehaviour
{
	public AnimationClip animClip;
	public float animSpeed;
	
	public aniConfig()
	{
		animSpeed = 1;
	}
	
	public virtual void Awake()
	{
		this.animation[animClip.name].speed = animSpeed;
	}
	
	//obligatory
	public virtual void Main() {}
}
