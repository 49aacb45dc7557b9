/*
 * Runs a clickable 3D button that appears through a reversed intro animation. When clicked, it
 * plays a click sound, mutes and animates the main camera, fades out, and after one second loads
 * the level whose index is saved under KEY_TRANSLEVEL_NEXT. The click sets
 * MenueMain.isButtonPressed, and the click check tests that flag first, so no further press is
 * acted on while it stays set.
 */
using System;
using System.Collections;
using System.Collections.Generic;


[Serializable]
public class nextTranslevel : UnityEngine.MonoBehaviour
	{
public UnityEngine.GameObject goText;
private int countBlinkButtonPressed;
private UnityEngine.TextMesh tm;
public virtual void Awake ()
{
this.renderer.enabled = false;
this.goText.renderer.enabled = false;
// A speed of -1 with the time set to the clip length makes aniNewBla play backwards from its last
// frame when Start plays it.
this.animation["aniNewBla"].speed = -1;
this.animation["aniNewBla"].layer = 4;
this.animation["aniNewBla"].time = this.animation["aniNewBla"].length;
}
public virtual IEnumerator Start ()
{
yield return new UnityEngine.WaitForSeconds(0.3f);
this.animation.Play("aniNewBla");
this.renderer.enabled = true;
this.goText.renderer.enabled = true;
this.tm = this.goText.GetComponent("TextMesh") as UnityEngine.TextMesh;
}
public virtual void Update ()
{
UnityEngine.RaycastHit hit;
UnityEngine.Ray ray_mp = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
// The click must start on this frame, no button may be marked as pressed, and the ray from the
// cursor must hit a collider whose rigidbody is this object's own.
if(UnityEngine.Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed && UnityEngine.Physics.Raycast(ray_mp, out hit) && hit.rigidbody && hit.rigidbody == this.rigidbody)
	{
	MenueMain.isButtonPressed = true;
	this.animation.Play("aniButtonPressed");
	this.renderer.material.color = UnityEngine.Color.red;
	this.StartCoroutine_Auto(OnButtonClicked());
	}
}
private void PlayButtonSound()
{
UnityEngine.GameObject goSound = UnityEngine.GameObject.FindGameObjectWithTag("SOUND_MANAGER2");
if(goSound)
	{
	SoundManager scrSoundManager = goSound.GetComponent("SoundManager") as SoundManager;
	if(scrSoundManager)
		{
		scrSoundManager.PlaySound((int)enuSound.ButtonClick);
		}
	}
else
	{
	UnityEngine.MonoBehaviour.print("Finde SOUND_MANAGER nicht");
	}
}
private IEnumerator OnButtonClicked ()
{
this.PlayButtonSound();
UnityEngine.Camera.main.audio.volume = 0;
UnityEngine.Camera.main.animation["aniCamHautMenueBack"].speed = 0.75f;
UnityEngine.Camera.main.animation.Play("aniCamHautMenueBack");
UnityEngine.GameObject goPlane2 = UnityEngine.GameObject.FindGameObjectWithTag("GUI_MASK_PLANE");
goPlane2.animation.Play("aniShadowShadowBack");
Fade scrFad2 = UnityEngine.Camera.main.GetComponent("Fade") as Fade;
scrFad2.fadeOut();
yield return new UnityEngine.WaitForSeconds(1);
// Falls back to level 0 when the key has never been saved.
UnityEngine.Application.LoadLevel(UnityEngine.PlayerPrefs.GetInt("KEY_TRANSLEVEL_NEXT", 0));
}
public virtual void ON_INFO_ANI_END ()
{
// Counts animation event calls. The pressed animation is stopped on the third call, and later
// calls change nothing.
this.countBlinkButtonPressed += 1;
if(this.countBlinkButtonPressed == 3)
	{
	this.animation.Stop("aniButtonPressed");
	}
}
public virtual void ON_ANI_IDLE_SIGNAL ()
{
}
public virtual void ON_ANI_END_POSITION ()
{
}
	}
