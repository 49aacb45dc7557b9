/*
 * Sets the audio volume in Awake to 1 × 2 × setting / 100, so the default setting of 50 gives a
 * volume of 1.
 */
using System;


[Serializable]
public class musicTut : UnityEngine.MonoBehaviour
	{
public float volumePrefabBasic;
private float volumeUserOptionmenue;
public musicTut()
{
this.volumePrefabBasic = 1;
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
this.audio.volume = this.volumePrefabBasic * 2 * this.volumeUserOptionmenue / 100;
}
	}
