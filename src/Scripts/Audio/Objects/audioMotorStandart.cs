/*
 * Plays the audio source on goPrefabWithAudioSource each time this object's collider begins a
 * collision.
 */
using UnityEngine;

[System.Serializable]
public class audioMotorStandart : MonoBehaviour
{
	public GameObject goPrefabWithAudioSource;
	
	public virtual void Awake()
	{
	}

	
	public virtual void OnCollisionEnter(Collision hit)
	{
		goPrefabWithAudioSource.audio.Play();
		
	}
	
	//obligatory
	public virtual void Main() {}
}
