/*
 * Pages a twelve-button level menu forward, on first display, to the page holding the player's
 * latest completed level. Awake checks the first button to decide whether the buttons carry
 * ButtonLevelView or ButtonLevelViewAds. FixedUpdate waits until MenueMain.enableShowGUI is true
 * and then runs its paging once. OnPageNext passes each page turn to all twelve buttons of the
 * detected kind. The completed level is read from PlayerPrefs, where 0 is stored if the key is
 * missing.
 */
using UnityEngine;

[System.Serializable]
public partial class startLevelView : MonoBehaviour {
	public GameObject[] goButtons;
	private ButtonLevelView scr;
	private ButtonLevelViewAds scrAds;
	private bool tryOnce;
	private bool _isAdsLevelView;

	public virtual void Awake () {
		// Only goButtons[0] is inspected, so all twelve buttons are assumed to carry the same kind
		// of component.
		scr = goButtons [0].GetComponent ("ButtonLevelView") as ButtonLevelView;
		scrAds = goButtons [0].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
		// Exactly one component present picks its mode; when both or neither is found, the non-ads
		// mode is used and a message is printed.
		if (scr == null && scrAds) {
			_isAdsLevelView = true;
		} else if (scr && scrAds == null) {
			_isAdsLevelView = false;
		} else {
			_isAdsLevelView = false;
			print ("startLevelView.cx.Awake(): Fehler in Scriptlogik!");
		}
	}

	public virtual void FixedUpdate () {
		// While MenueMain._curLevelID is -13, nothing runs and tryOnce stays false, so the paging
		// still happens once the ID changes.
		if (MenueMain._curLevelID == - 13) {
			return ;
		}
		if (tryOnce) {
			return ;
		}
		if (MenueMain.enableShowGUI) {
			// The flag is set before paging, so a later FixedUpdate never pages a second time,
			// even if the saved level changes.
			tryOnce = true;
			var levelAbgeschlossen= getLevelAktuellAbgeschlossen ();
			// A saved level between 1 and levelMaxInLevelMenue is raised by one, while 0, 1 and
			// values at or above the maximum stay unchanged.
			if (levelAbgeschlossen > 1 && levelAbgeschlossen < MenueMain.levelMaxInLevelMenue) {
				levelAbgeschlossen += 1;
			}
			var counter= 0;
			// Each pass turns one page of twelve and also advances MenueMain.levelSetCurr. For
			// example, a saved 25 becomes 26, then 14, then 2, giving two page turns; a saved 11
			// becomes 12 and stays on the first page.
			while (levelAbgeschlossen > 12) {
				counter += 1;
				MenueMain.levelSetCurr += 1;
				levelAbgeschlossen -= 12;
			}
			for (var i= 0; i < counter; i++) {
				OnPageNext ();
			}
			// Sound 4 plays only when at least one page was turned.
			if (counter > 0) {
				var soundMan= GameObject.FindGameObjectWithTag ("SOUND_MANAGER");
				SoundManager sm = soundMan.GetComponent ("SoundManager") as SoundManager;
				sm.PlaySound (4, false, 1.3f);
			}
		}
	}

	/// <summary>
	/// goButtons must hold at least twelve entries, each carrying the component of the detected
	/// kind; every call moves all twelve buttons forward one page.
	/// </summary>
	public virtual void OnPageNext () {
		if (!_isAdsLevelView) {
			scr = goButtons [0].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [1].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [2].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [3].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [4].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [5].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [6].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [7].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [8].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [9].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [10].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
			scr = goButtons [11].GetComponent ("ButtonLevelView") as ButtonLevelView;
			scr.OnPageNext ();
		} else {
			scrAds = goButtons [0].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [1].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [2].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [3].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [4].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [5].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [6].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [7].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [8].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [9].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [10].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
			scrAds = goButtons [11].GetComponent ("ButtonLevelViewAds") as ButtonLevelViewAds;
			scrAds.OnPageNext ();
		}
	}

	/// <summary>
	/// Reads the saved latest completed level; if the key is missing, 0 is written first so later
	/// reads find it.
	/// </summary>
	private int getLevelAktuellAbgeschlossen () {
		int levelAbgeschlossen;
		if (!PlayerPrefs.HasKey ("KEY_AKTUELL_ABGESCHLOSSEN")) {
			PlayerPrefs.SetInt ("KEY_AKTUELL_ABGESCHLOSSEN", 0);
			levelAbgeschlossen = 0;
		} else {
			levelAbgeschlossen = PlayerPrefs.GetInt ("KEY_AKTUELL_ABGESCHLOSSEN");
		}
		return levelAbgeschlossen;
	}

	public virtual void Main () {
	}
}
