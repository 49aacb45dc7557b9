/*
 * Both Start and Update are empty, so this component does nothing per frame.
 */
using UnityEngine;

[System.Serializable]
public class autoCreditsTextColor : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	//obligatory
	public virtual void Main() {}
}
