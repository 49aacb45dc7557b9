/*
 * Plays the level-intro animation on the object tagged MainCamera, by the alternative clip's name
 * when chosen, else a fixed clip name. OnEndAniLevBegShowGUI then sets MenueMain.enableShowGUI,
 * but only when the main camera has a MenueMain.
 */
using UnityEngine;

[System.Serializable]
public class LevBeg : MonoBehaviour {
	public bool useClipAlternative;
	public AnimationClip aniClipAlternative;
	public virtual void  Start (){
		GameObject MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		if (MainCamera && MainCamera.animation) {
			if (useClipAlternative)
			MainCamera.animation.Play(aniClipAlternative.name);
			else
			MainCamera.animation.Play("Ani_MainCam_LevBeg");
		}
	}
	public virtual void  OnEndAniLevBegShowGUI (){
		GameObject TAG_SHOWROOM = null;
		MenueMain menueMain = Camera.main.GetComponent("MenueMain") as MenueMain;
		if (menueMain) {
			// The GUI stays hidden only for level ID -2 with a tagged object named SHOWROOM; every
			// other case shows it.
			if (MenueMain._curLevelID == -2) {
				TAG_SHOWROOM = GameObject.FindGameObjectWithTag("TAG_SHOWROOM");
			}
			if (TAG_SHOWROOM == null)
			MenueMain.enableShowGUI = true; else {
				if (TAG_SHOWROOM.name == "SHOWROOM")
				MenueMain.enableShowGUI = false; else MenueMain.enableShowGUI = true;
			}
		}
	}
	public virtual void  Main (){
	}
}// class LevBeg
