/*
 * Reports a collision of this object with anything outside its allow list as a forbidden
 * collision. On each OnCollisionEnter the hit object is checked against up to seven allowed
 * objects. The object tagged ForbittenCollision is then looked up to show a red text animation.
 * The first reporting object claims Globals.goErrorCollision, and later reports from other objects
 * are ignored while it holds. Outside edit mode, MenueMain.SetStop is called, an ErrorLight is
 * moved to the hit point, and the static flags make OnGUI draw a band across the screen.
 */
using UnityEngine;


public class CheckForbiddenCollision : MonoBehaviour 
{	
	/// <summary>
	/// Unassigned slots are skipped by the null checks in OnCollisionEnter, so any of the seven may
	/// stay empty.
	/// </summary>
	public GameObject AllowCollWithGO_00;
	public GameObject AllowCollWithGO_01;
	public GameObject AllowCollWithGO_02;
	public GameObject AllowCollWithGO_03;
	public GameObject AllowCollWithGO_04;
	public GameObject AllowCollWithGO_05;
	public GameObject AllowCollWithGO_06;
	private GameObject obj;

	/// <summary>
	/// Static, so it is shared by every instance of this class. It is set on a reported error, and
	/// nothing in this class resets it.
	/// </summary>
	public static bool isError = false;	
	private string textError;
	public static bool enableTextError = false;
			
	public void Start()
	{					
		// The text animation is stopped at start so it does not run before any collision has been
		// reported.
		obj = GameObject.FindGameObjectWithTag("ForbittenCollision");		

		if(obj && obj.animation)		
			obj.animation.Stop();		
	}
	
	
	public void OnCollisionEnter(Collision hit)
	{
		if(AllowCollWithGO_00 && hit.transform.gameObject == AllowCollWithGO_00)
			return;		
		if(AllowCollWithGO_01 && hit.transform.gameObject == AllowCollWithGO_01)
			return;								
		if(AllowCollWithGO_02 && hit.transform.gameObject == AllowCollWithGO_02)
			return;								
		if(AllowCollWithGO_03 && hit.transform.gameObject == AllowCollWithGO_03)
			return;								
		if(AllowCollWithGO_04 && hit.transform.gameObject == AllowCollWithGO_04)
			return;								
		if(AllowCollWithGO_05 && hit.transform.gameObject == AllowCollWithGO_05)
			return;								
		if(AllowCollWithGO_06 && hit.transform.gameObject == AllowCollWithGO_06)
			return;								
		
		// Looked up again on each collision, and nothing is reported when no object carries the
		// tag.
		obj = GameObject.FindGameObjectWithTag("ForbittenCollision");		
		
		if(obj)
		{		
			// The first reporter wins. Only the object stored in Globals.goErrorCollision goes on,
			// so hits on several objects produce one message.
			if(Globals.goErrorCollision == null)
				Globals.goErrorCollision = gameObject;
			else if(Globals.goErrorCollision != gameObject)
				return;
		
			if(checkIsChild(hit.transform.gameObject))
				print("Verbotene Kollision mit: "+name);			
			else
				print("Verbotene Kollision zwischen: "+name+" und "+hit.transform.gameObject.name);				
			
			textError = "Forbidden Collision !";			
			
			obj.guiText.text = textError;
			obj.guiText.material.color = new Color(1,0,0);	
			obj.animation.Play("Ani_ForbiddenCollisionText");			
			
			
			if(!Globals.isEditMode)
			{
				if(gameObject.animation)
					gameObject.animation.Stop();
				
				GameObject errorLight = null;
				
				errorLight = GameObject.FindGameObjectWithTag("ErrorLight");
				if(errorLight)
				{	
					// Only x and y follow the hit object, and z is fixed at -16. For example, a
					// hit at (3, 5, 0) puts the light at (3, 5, -16).
					Vector3 position = errorLight.transform.position;
					position.x = hit.transform.gameObject.transform.position.x;
					position.y = hit.transform.gameObject.transform.position.y;			
					position.z = -16;		
					errorLight.transform.position = position;
				
					errorLight.animation.Play();		
				}
		
		
				MenueMain.SetStop();
				isError = true;
				enableTextError = true;
			}
		}
	}
	
	
	public void OnGUI()
	{	
		// The box is 150 pixels tall, centred vertically and spanning the full width. At a screen
		// height of 600 it covers y 225 to 375.
		if(isError && enableTextError && Globals.goErrorCollision == gameObject)
		   GUI.Box( new Rect(0, Screen.height/2 - 75, Screen.width, 150), string.Empty);
	}
	
		
	/// <summary>
	/// Matches by name against this object's own Transform and all its children. Any hit object
	/// that shares a name with one of them counts as a child.
	/// </summary>
	private bool checkIsChild(GameObject proofGO)
	{ 
		Component[] components;	 
			
		components = gameObject.GetComponentsInChildren(typeof(Transform));	
			
		foreach(Transform t in components)
		{
			if(t.name == proofGO.name)
				return(true);			
		} 
			
		return(false);	
	}
	
}
