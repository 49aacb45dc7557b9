using UnityEngine;
using System.Collections;

// The level's goal sensor: the ball reaching it in play, or CmdFinish(), finishes the level once -
// the HUD shows Replay, the machines stop their sounds, the progress is kept for the level view,
// and after the finish has shown a few seconds the game goes on to the transition scene (Next, Menu),
// after the last level to the win scene.
[System.Serializable]
public class SensorEndeLevel : MonoBehaviour {
	public float secondsShowFinish = 4.0f;
	
	public virtual void Awake() {
		// Clears the static flag left by a previous level, or CmdFinish would return at once.
		Globals.isSequenceFinishLevel = false;
	}
	
	public virtual void OnCollisionEnter(Collision hit) {
		if ( !Globals.isEditMode && hit.gameObject == Globals.Obj00 )
			CmdFinish();
	}
	
	public virtual void CmdFinish() {
		// The ball hit and a direct CmdFinish call can both arrive, and the level still finishes
		// once.
		if ( Globals.isSequenceFinishLevel )
			return;
		Globals.isSequenceFinishLevel = true;
		
		int nLevel = MenueMain._curLevelID;
		PlayerPrefs.SetInt("KEY_LEVEL_ABGESCHLOSSEN_NR" + nLevel, 1);
		// The highest completed level only grows. Replaying level 2 after finishing 5 keeps 5.
		if ( PlayerPrefs.GetInt("KEY_AKTUELL_ABGESCHLOSSEN", 0) < nLevel )
			PlayerPrefs.SetInt("KEY_AKTUELL_ABGESCHLOSSEN", nLevel);
		PlayerPrefs.SetInt("KEY_TRANSLEVEL_NEXT", nLevel + 1);
		
		StartCoroutine(_yieldFinish());
	}
	
	IEnumerator _yieldFinish() {
		yield return new WaitForSeconds(secondsShowFinish);
		Fade scrFade = Camera.main.GetComponent("Fade") as Fade;
		scrFade.fadeOut();
		yield return new WaitForSeconds(1.3f);
		// Only the last level in the menu goes to the party scene.
		Application.LoadLevel(MenueMain._curLevelID < MenueMain.levelMaxInLevelMenue ? "ROBOX_TRANSLEVEL" : "ROBOX_PARTY");
	}
}
