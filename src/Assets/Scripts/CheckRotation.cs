/*
 * Only in edit mode, clamps the z component of the object's rotation quaternion between the two
 * public limits.
 */
using UnityEngine;

public class CheckRotation : MonoBehaviour 
{		
	public float rotation_z_max_val = 13;
	public float rotation_z_min_val = -13;
	
	public void Update () 
	{		
		if((Globals.isEditMode))
		{
			if((gameObject.transform.rotation.z > rotation_z_max_val))
			{
				// The rotation is a struct copy, so it is edited and then assigned back.
				Quaternion rotation = gameObject.transform.rotation;
				rotation.z = rotation_z_max_val;  			
				gameObject.transform.rotation = rotation;
			}
				
			if((gameObject.transform.rotation.z < rotation_z_min_val))
			{
				Quaternion rotation = gameObject.transform.rotation;
				rotation.z = rotation_z_min_val;  						
				gameObject.transform.rotation = rotation;
			}
		}
	}
}
