/*
 * Reports a collision as forbidden only when this object hits one of up to seven listed objects,
 * the inverse of the allow list in CheckForbiddenCollision. Reporting follows the same path: the
 * ForbittenCollision text shows in red, the first reporter claims Globals.goErrorCollision, and
 * outside edit mode an ErrorLight moves to the hit point. MenueMain.SetStop is called in edit mode
 * as well. The static flags for the OnGUI band are set only outside edit mode.
 */
using UnityEngine;


public class CheckForbiddenCollisionExtra : MonoBehaviour 
{	
	public GameObject ForbiddenCollWithGO_00;
	public GameObject ForbiddenCollWithGO_01;
	public GameObject ForbiddenCollWithGO_02;
	public GameObject ForbiddenCollWithGO_03;
	public GameObject ForbiddenCollWithGO_04;
	public GameObject ForbiddenCollWithGO_05;
	public GameObject ForbiddenCollWithGO_06;
	private GameObject obj;

	/// <summary>
	/// These statics belong to this class alone and are separate from those in
	/// CheckForbiddenCollision. Only Globals.goErrorCollision is shared by both classes.
	/// </summary>
	public static bool isError = false;	
	private string textError;
	public static bool enableTextError = false;
			
	public void Start()
	{					
		obj = GameObject.FindGameObjectWithTag("ForbittenCollision");		

		if(obj && obj.animation)		
			obj.animation.Stop();		
	}
	
	
	public void OnCollisionEnter(Collision hit)
	{
		// Unassigned slots fail their null check, so with all seven empty no collision is ever
		// reported.
		if( (ForbiddenCollWithGO_00 && hit.transform.gameObject == ForbiddenCollWithGO_00) || (ForbiddenCollWithGO_01 && hit.transform.gameObject == ForbiddenCollWithGO_01) 
		|| (ForbiddenCollWithGO_02 && hit.transform.gameObject == ForbiddenCollWithGO_02) || (ForbiddenCollWithGO_03 && hit.transform.gameObject == ForbiddenCollWithGO_03)
		|| (ForbiddenCollWithGO_04 && hit.transform.gameObject == ForbiddenCollWithGO_04) || (ForbiddenCollWithGO_05 && hit.transform.gameObject == ForbiddenCollWithGO_05)
		|| (ForbiddenCollWithGO_06 && hit.transform.gameObject == ForbiddenCollWithGO_06))
		{
			obj = GameObject.FindGameObjectWithTag("ForbittenCollision");		
		
			if(obj)
			{		
				// Once another object has claimed the error, this one stops here, before any
				// message or stop call.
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
						Vector3 position = errorLight.transform.position;
						position.x = hit.transform.gameObject.transform.position.x;
						position.y = hit.transform.gameObject.transform.position.y;			
						position.z = -16;		
						errorLight.transform.position = position;
				
						errorLight.animation.Play();		
					}
					
					isError = true;
					enableTextError = true;			
				}						
				// This call sits outside the edit-mode block, so the stop happens even when no
				// light or screen band is shown.
				MenueMain.SetStop();
			}
		}
	}
	
	
	public void OnGUI()
	{	
		if(isError && enableTextError && Globals.goErrorCollision == gameObject)
		   GUI.Box( new Rect(0, Screen.height/2 - 75, Screen.width, 150), string.Empty);
	}
	
		
	/// <summary>
	/// Name-based match over this object's own Transform and its children. It returns true on the
	/// first equal name.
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
