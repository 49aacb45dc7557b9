/*
 * Grows Globals.Obj01 along local x and switches edit helpers and LEDs in response to event calls.
 * OnStartScale sets running and counts one interval, and while running, Update widens the object
 * every frame until the count passes maxIntervalls. OnStopScale or OnHideScale ends the growth.
 * The show and hide calls toggle the edit scalor and, by tag, the LED renderers.
 */
using UnityEngine;
/*
Def.Events from Layer
*/

[System.Serializable]
public class aniFingerClone : MonoBehaviour
{
	//private
	private bool running = false;
	
	public int maxIntervalls;
	private int counting;
	
	//for scale set
	private bool showing;
	private float oldZ;
	private bool oldZSet;
	
	//for show/hide
	private GameObject goLed;
	
	public aniFingerClone()
	{
		maxIntervalls = 5;
		showing = true;
	}
	
	public virtual void Start()
	{
		counting = 0;
	}
	
	public virtual void Update()
	{
		if(!running) return;
		
		// Counting rises once per OnStartScale call, not per frame: with the default 5, the sixth
		// call makes counting 6, and scaling then stops for good.
		if(counting > maxIntervalls) return;
		
		Vector3 tmpVec3 = Globals.Obj01.transform.localScale;
		tmpVec3.x += 0.1f;
		Globals.Obj01.transform.localScale = tmpVec3;
	}
	
	//events
	public virtual void OnStartScale()
	{
		running = true;
		counting++;
	}
	
	public virtual void OnStopScale()
	{
		running = false;
	}
	
	public virtual void OnShowScale()
	{
		showing = true;
		
		// The scalor's z is saved only on the first show, so later shows keep the first value.
		if(!oldZSet)
		{
			oldZ = Globals.ObjEditScalor.transform.position.z;
			oldZSet = true;
		}
		Globals.ShowSetEditScalor(Globals.Obj01);
		
	}
	
	public virtual void OnHideScale()
	{
		showing = false;
		running = false;
		
		Globals.hideEditHelpers();
	}
	
	public virtual void OnShowSet()
	{
		goLed = GameObject.FindGameObjectWithTag("LED_GRUEN");
		goLed.renderer.enabled = true;
		goLed = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
		goLed.renderer.enabled = true;
		goLed = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
		goLed.renderer.enabled = true;
	}
	
	public virtual void OnHideSet()
	{
		goLed = GameObject.FindGameObjectWithTag("LED_GRUEN");
		goLed.renderer.enabled = false;
		goLed = GameObject.FindGameObjectWithTag("LED_ROT");
		goLed.renderer.enabled = false;
		goLed = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
		goLed.renderer.enabled = false;
		goLed = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
		goLed.renderer.enabled = false;
	}
	
	//obligatory
	public virtual void Main() {}
}
