/*
 * Sets this object's audio volume from the saved MUSIC_SENSIBILITY value. After 40 seconds it
 * fades out the main camera, and 3.7 seconds later it starts MenueMain._yieldStartmenue as a
 * coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;


[Serializable]
public class gamePartyLevel : UnityEngine.MonoBehaviour
	{
public float volumePrefabBasic;
private float volumeUserOptionmenue;
public gamePartyLevel()
{
this.volumePrefabBasic = 0.409f;
this.volumeUserOptionmenue = 50;
}
public virtual void Awake ()
{
if(UnityEngine.PlayerPrefs.HasKey("MUSIC_SENSIBILITY"))
	{
	this.volumeUserOptionmenue = UnityEngine.PlayerPrefs.GetInt("MUSIC_SENSIBILITY");
	}
else
	{
	this.volumeUserOptionmenue = 50;
	}
// With the default setting of 50, volume = 0.409 × 2 × 50 / 100 = 0.409. A setting of 100 doubles
// that.
this.audio.volume = this.volumePrefabBasic * 2 * this.volumeUserOptionmenue / 100;
}
public virtual IEnumerator Start ()
{
yield return new UnityEngine.WaitForSeconds(40);
Fade scrFad2 = UnityEngine.Camera.main.GetComponent("Fade") as Fade;
scrFad2.fadeOut();
yield return new UnityEngine.WaitForSeconds(3.7f);
this.StartCoroutine_Auto(MenueMain._yieldStartmenue());
}
	}
