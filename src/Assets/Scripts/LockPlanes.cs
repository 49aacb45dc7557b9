/*
 * Drives the lock display for one of three planes, A, B or C, chosen by the first uniqueIsX flag
 * that is set. Awake looks up that plane's named scene objects and the LockingStation. It writes
 * the station's price for the letter into the price TextMesh, then hides all four objects. The
 * Show methods toggle those objects later, and GetPrice reads the price back out of the displayed
 * text.
 */
using UnityEngine;

[System.Serializable]
public class LockPlanes : MonoBehaviour {
	public bool uniqueIsA;
	public bool uniqueIsB;
	public bool uniqueIsC;
	
	/// <summary>
	/// Returns null until Awake has run and found the Lockable object.
	/// </summary>
	public virtual GameObject GetgoLockable () {
		return goLockable;
	}

	private GameObject goLockable;
	private GameObject goUnlockable;
	private GameObject goPrice;
	private GameObject goLockText;
	private GameObject goLockingStation;
	private LockingStation scrLockingStation;
	private string sGesperrt;
	private string sFreischalten;
	private TextMesh tm;
	public virtual void  Awake (){
		goLockingStation = GameObject.Find("LOCKING_STATION");
		scrLockingStation = goLockingStation.GetComponent(typeof(LockingStation)) as LockingStation;
		
		if(scrLockingStation == null)
			print("Fehler");
		
		sGesperrt = MenueMain.s_Gesperrt;
		sFreischalten = MenueMain.s_Freigeschaltet;
		if(uniqueIsA) {
			goLockable = GameObject.Find("Lockable-A");
			goUnlockable = GameObject.Find("Unlockable-A");
			goPrice = GameObject.Find("CoinsNeeded-A");
			goLockText = GameObject.Find("LockText-A");
		} else if(uniqueIsB) {
			goLockable = GameObject.Find("Lockable-B");
			goUnlockable = GameObject.Find("Unlockable-B");
			goPrice = GameObject.Find("CoinsNeeded-B");
			goLockText = GameObject.Find("LockText-B");
		} else if(uniqueIsC) {
			goLockable = GameObject.Find("Lockable-C");
			goUnlockable = GameObject.Find("Unlockable-C");
			goPrice = GameObject.Find("CoinsNeeded-C");
			goLockText = GameObject.Find("LockText-C");
		} else
			print("LockPlanes: Error");
		
		tm = goPrice.GetComponent("TextMesh") as TextMesh;	// nur wenn externer Text-Scrip tm VOR diesem Script abgearbeitet worden ist, kann er nun recht sicher gaanz basic totalPrize holen
		if(uniqueIsA)
			tm.text = scrLockingStation.GetPriceBasicAndProgression("A").ToString();
		else if(uniqueIsB)
			tm.text = scrLockingStation.GetPriceBasicAndProgression("B").ToString();
		else if(uniqueIsC)
			tm.text = scrLockingStation.GetPriceBasicAndProgression("C").ToString();
		
		ShowLockable(false);
		ShowUnlockable(false);
		ShowPrice(false);
		ShowLockText(false);
	}
	
	/// <summary>
	/// Rewrites the price text from LockingStation, using the same letter choice as Awake. GetPrice
	/// returns a new value only after this has run.
	/// </summary>
	public virtual void UpdatePrice() {
		tm = goPrice.GetComponent("TextMesh") as TextMesh;	// nur wenn externer Text-Scrip tm VOR diesem Script abgearbeitet worden ist, kann er nun recht sicher gaanz basic totalPrize holen
		if(uniqueIsA)
			tm.text = scrLockingStation.GetPriceBasicAndProgression("A").ToString();
		else if(uniqueIsB)
			tm.text = scrLockingStation.GetPriceBasicAndProgression("B").ToString();
		else if(uniqueIsC)
			tm.text = scrLockingStation.GetPriceBasicAndProgression("C").ToString();
	}
	
	/// <summary>
	/// The price is parsed from the displayed text rather than requested from LockingStation, so it
	/// reflects the last Awake or UpdatePrice. A missing price object or null text gives 0.
	/// </summary>
	public virtual int GetPrice() {
		if(goPrice == null)
			return 0;
		
		tm = goPrice.GetComponent("TextMesh") as TextMesh;
		if(tm.text == null)
			return 0;
		
		int toControll = 0;
		toControll = UnityScript.Lang.UnityBuiltins.parseInt(tm.text);
		
		return toControll;
	}

	/// <summary>
	/// Showing the lockable object also sets the lock text to sFreischalten, and hiding it sets
	/// sGesperrt. The text changes even though its visibility is controlled separately by
	/// ShowLockText. Turning the collider off as well stops clicks on the hidden object.
	/// </summary>
	public virtual void ShowLockable(bool show) {
		if(goLockable) {
			goLockable.renderer.enabled = show;
			goLockable.collider.enabled = show;		// disable MouseDisposition
			if(show) {
				tm = goLockText.GetComponent("TextMesh") as TextMesh;
				tm.text = sFreischalten;
			} else {
				tm = goLockText.GetComponent("TextMesh") as TextMesh;
				tm.text = sGesperrt;
			}
		}
	}
	public virtual void ShowUnlockable(bool show) {
		if(goUnlockable) {
			goUnlockable.renderer.enabled = show;
			goUnlockable.collider.enabled = show;	// disable MouseDisposition
		}
	}
	public virtual void ShowPrice(bool show) {
		if(goPrice)
			goPrice.renderer.enabled = show;
	}
	public virtual void ShowLockText(bool show) {
		if(goLockText)
			goLockText.renderer.enabled = show;
	}
	public virtual void  Main (){
	}
}// class LockPlanes
