/*
 * Colours the renderer yellow and hides it, sets the "aniTextSoon" animation speed to 0.56, then
 * shows the renderer after 14 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class aniTextSoon : MonoBehaviour
{
	public virtual void Awake()
	{
		renderer.material.color = Color.yellow;
		renderer.enabled = false;
		
		animation["aniTextSoon"].speed = 0.56f;//2s
		
		StartCoroutine(externWait());
	}
	
	public virtual IEnumerator externWait()
	{
		yield return new WaitForSeconds(14);
		renderer.enabled = true;
	}
	
	//obligatory
	public virtual void Main() {}
}
