/*
 * Clamps the z component of goCheck's rotation quaternion between two limits while in edit mode,
 * and plays a sound when a limit is hit. Awake finds the SoundManager on the SOUND_MANAGER-tagged
 * object, and Update uses it for the limit sound.
 */
using UnityEngine;

public class CheckRotationExtra : MonoBehaviour 
{		
	public float rotation_z_max_val = 13;
	public float rotation_z_min_val = -13;
	/// <summary>
	/// Written straight into the quaternion's z component on every edit-mode Update. It is a
	/// component value, not an angle in degrees.
	/// </summary>
	public float rotation_z_cur_val;
	
	public GameObject goCheck;
	public bool showOnlyCur_Z;
	
	private GameObject goWithSoundManager;
	private SoundManager scrSoundManager;
	private float pitchSound = 2.0f;
	public bool disableSoundInEditMode;
	
	public void Awake()
	{				
		GameObject go = null;
		
		go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");		
		scrSoundManager = go.GetComponent("SoundManager") as SoundManager;
		if(scrSoundManager == null)
			print("BrettSound.Awake(): Kein Scipt (SoundManager) im Objekt <goWithSoundManager> gefunden!");
	}	
	
	public void Update () 
	{			
		if(showOnlyCur_Z)
		{
			print("cur rot-extra: z: "+gameObject.transform.rotation.z);			
			// When this flag is set, printing the current z replaces all clamping.
			return; // -----------------------------------------------------------------			
		}
		
		if((Globals.isEditMode) && goCheck)
		{
			Quaternion checkRotation = goCheck.transform.rotation;
			checkRotation.z = rotation_z_cur_val;
			goCheck.transform.rotation = checkRotation;
			
			if((goCheck.transform.rotation.z > rotation_z_max_val))			
			{
				Quaternion maxRotation = goCheck.transform.rotation;
				maxRotation.z = rotation_z_max_val;  							
				goCheck.transform.rotation = maxRotation;
				// Sound 15 plays at pitch 2 on every Update in which this check holds, because z
				// is reset to rotation_z_cur_val each time.
				if(!disableSoundInEditMode)
					scrSoundManager.PlaySound(15, false, pitchSound);		
			}
				
			if((goCheck.transform.rotation.z < rotation_z_min_val))
			{
				Quaternion minRotation = goCheck.transform.rotation;
				minRotation.z = rotation_z_min_val;  							
				goCheck.transform.rotation = minRotation;
				if(!disableSoundInEditMode)
					scrSoundManager.PlaySound(15, false, pitchSound);
			}
		}
	}
}
