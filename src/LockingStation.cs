using UnityEngine;

/// <summary>
/// Level locks, the coin balance and the one-time setup marker all live in PlayerPrefs. Only the
/// presence of a key counts, not its value.
/// </summary>
[System.Serializable]
public class LockingStation : MonoBehaviour
{
    public int lockedLevelsStartLevelNum = 13; //nach Level 12 schalte Tutorial 2 frei
    //only for developing
    public bool deleteLockingStationData = false;
    
    
    private string keyGeneralSettings = "&GENERAL_$SDS$_2WG";
    
    
    private string keyLevelLocking = "LEVLCK$";
    
    private string keyCoins = "A$$$O_AEIOU";
    
    
    public int cointsSumAtStart = 30;
    public int priceForUnlockBasic = 70;
    public bool usePriceProgessionPerPage = false;
    public int priceProgressionPerPage = 5;
    public int sizeOfLockingSet = 4;


    private GameObject goLockSetA;
    private GameObject goLockSetB;
    private GameObject goLockSetC;
    // script corresponding to above game objects
    private LockPlanes scrLockSetA;
    private LockPlanes scrLockSetB;
    private LockPlanes scrLockSetC;
    // current first level of the row in level menue of corresponding single locking group
    private int cur_nLevelA;
    private int cur_nLevelB;
    private int cur_nLevelC;

    //SICHEREN... der Spielstand der gekauft wurde wird
    //            temporaer gespeichert, damit ein Set nicht doppelt gekauft wird!
    // Bool wird zurueckgesetzt mit ResetTemporaryUnlocks()
    private bool tmp_LockSetA_Unlocked = false;
    private bool tmp_LockSetB_Unlocked = false;
    private bool tmp_LockSetC_Unlocked = false;

    private GameObject goButtonBuy;
    private buttonBuyAds scrButtonBuyAds;
    

    //Das erste Level der Locking_PLANE A,B und C .. nicht zu verwechseln mit scrLockSetA ...
    public GameObject goFirstLevelSetA;
    public GameObject goFirstLevelSetB;
    public GameObject goFirstLevelSetC;
    private ButtonLevelViewAds scrFirstLevelSetA;
    private ButtonLevelViewAds scrFirstLevelSetB;
    private ButtonLevelViewAds scrFirstLevelSetC;
    //level numbers from which on the price rises by priceProgressionPerPage
    public int[] levelMitPreissteigerung;
    public GeldAnzeige scrGeldAnzeige; //get refresh events... MAKE PUBLIC in Inspector plz!




    private string keyCoinsAccountBalance = "$T$A$P$J$O$Y$%";
    private string keyCoinsLocalBoughts = "$T$A$P$B$O$U$G$H$T$S%";



    // =========================================================================




    public int GetPriceBasicAndProgression(string lockset)
    {
        int sumPriceProgression = 0;
        int lvlStart = 0;
        int sumCoinPriceProgession = 0;

        if(lockset.Equals("A"))
        {
            lvlStart = scrFirstLevelSetA.nText;
            for(int i = 0; i < levelMitPreissteigerung.Length; i++) //check previous level-numbers: std number example 100 means once
                if(lvlStart >= levelMitPreissteigerung[i])
                    sumPriceProgression += priceProgressionPerPage;

            sumCoinPriceProgession = priceForUnlockBasic + sumPriceProgression;
        }
        else if(lockset.Equals("B"))
        {
            lvlStart = scrFirstLevelSetB.nText;
            for(int i = 0; i < levelMitPreissteigerung.Length; i++) //check previous level-numbers: std number example 100 means once
                if(lvlStart >= levelMitPreissteigerung[i])
                    sumPriceProgression += priceProgressionPerPage;

            sumCoinPriceProgession = priceForUnlockBasic + sumPriceProgression;
        }
        else if(lockset.Equals("C"))
        {
            lvlStart = scrFirstLevelSetC.nText;
            for(int i = 0; i < levelMitPreissteigerung.Length; i++) //check previous level-numbers: std number example 100 means once
                if(lvlStart >= levelMitPreissteigerung[i])
                    sumPriceProgression += priceProgressionPerPage;

            sumCoinPriceProgession = priceForUnlockBasic + sumPriceProgression;
        }
        else
            sumCoinPriceProgession = priceForUnlockBasic;


        return sumCoinPriceProgession;


    }


    public string GetKCoins()
    {
        return this.keyCoins;
    }


    public buttonBuyAds GetScriptButtonBuyAds()
    {
        return scrButtonBuyAds;
    }



    public void Awake()
    {
        goLockSetA = GameObject.Find("LOCKINGPLANES-A");
        goLockSetB = GameObject.Find("LOCKINGPLANES-B");
        goLockSetC = GameObject.Find("LOCKINGPLANES-C");
        scrLockSetA = (LockPlanes)goLockSetA.GetComponent(typeof(LockPlanes));
        scrLockSetB = (LockPlanes)goLockSetB.GetComponent(typeof(LockPlanes));
        scrLockSetC = (LockPlanes)goLockSetC.GetComponent(typeof(LockPlanes));

        scrFirstLevelSetA = (ButtonLevelViewAds)goFirstLevelSetA.GetComponent(typeof(ButtonLevelViewAds));
        scrFirstLevelSetB = (ButtonLevelViewAds)goFirstLevelSetB.GetComponent(typeof(ButtonLevelViewAds));
        scrFirstLevelSetC = (ButtonLevelViewAds)goFirstLevelSetC.GetComponent(typeof(ButtonLevelViewAds));


        goButtonBuy = GameObject.Find("Cube-Button-Buy");
        scrButtonBuyAds = (buttonBuyAds)goButtonBuy.GetComponent(typeof(buttonBuyAds));

        // This must run before loadOneTimeAndNeverEver: deleting the general-settings key makes
        // the first-run setup lock the levels again.
        if(deleteLockingStationData)
            _deleteLockingStationData();

        loadOneTimeAndNeverEver();
    }


	// Use this for initialization
	public void Start ()
    {
    }
	
	// Update is called once per frame
	public void Update ()
    {
	}



    // =========================================================================
    // =========================================================================
    // =========================================================================


    private void loadOneTimeAndNeverEver()
    {
        // The marker key exists once setup has run, so the locks are written only on first start
        // or after a data reset.
        if(PlayerPrefs.HasKey(keyGeneralSettings))
            return;

        setFirstLevelLocks();
        setPunktestand(cointsSumAtStart);

        //aktiviere diesen generalSettings 
        PlayerPrefs.SetInt(keyGeneralSettings, 13); //aktiviert
    }



    private void setFirstLevelLocks()
    {
        // Locks run from lockedLevelsStartLevelNum to levelMaxInLevelMenue inclusive. Lower levels
        // never get a key and so stay playable.
        for(int i = lockedLevelsStartLevelNum; i <= MenueMain.levelMaxInLevelMenue; i++) //expand level listing to 100 levels (inserted end-markers)
            _lock(i);
    }



    private void _lock(int levelNum)
    {
        // A level is locked while this key exists. isLocked checks presence only, so the stored 1
        // is irrelevant.
        PlayerPrefs.SetInt(keyLevelLocking + levelNum, 1);
    }



    private void _unlock(int levelNum)
    {
        // Unlocking removes the key, and isLocked then returns false.
        PlayerPrefs.DeleteKey(keyLevelLocking + levelNum);
    }


    public bool isLocked(int levelNum)
    {
        bool value = PlayerPrefs.HasKey(keyLevelLocking + levelNum);
        return value;
    }



    private void _deleteLockingStationData()
    {
        //at the moment only locking station data with actual constellation
        PlayerPrefs.DeleteKey(keyGeneralSettings);
        for(int i=1; i <= MenueMain.levelMaxInLevelMenue; i++)
            _unlock(i);
        PlayerPrefs.DeleteKey(keyCoins);
    }





    private void setPunktestand(int coins)
    {
    }




    public int getPunktestand()
    {
        int local_boughts = PlayerPrefs.GetInt(keyCoinsLocalBoughts, 0);
        int acc_balance = PlayerPrefs.GetInt(keyCoinsAccountBalance, 0);

        // The balance is derived, never stored: the account balance minus everything bought
        // locally. A result below 0, for example 50 - 70, is reported as 0.
        int banknote = acc_balance - local_boughts;

        if(banknote < 0)
            banknote = 0; //stellt sicher, dass nichts schiefgehen kann

        return banknote; 
    }



    // IMPORTANT: You NOT need to LOCK (add keys) the lockable pLanes0 1 2 3 
    //            cause of automatically SWITCHED n-times in the SCRIPT!
    public void CheckLockingA(int nLevel) //pruefe ob first-level of current locked/sperr complex
    {
        // The cached level is also read by CheckLockingB and UnlockSetA, so this call has to come
        // first.
        cur_nLevelA = scrFirstLevelSetA.GetnText(); //holt das aktuelle einzelplayer level vom row in level menu


        if(isLocked(cur_nLevelA))
        {
            scrLockSetA.ShowUnlockable(true);
            scrLockSetA.ShowLockable(false);
            scrLockSetA.ShowPrice(true);
            scrLockSetA.ShowLockText(true);
            bool recommendUnlock = false;
            // A set is offered only if it is the first one or the set just before it is unlocked.
            // With a first level of 17 and a set size of 4, level 13 is checked. With a first
            // level of 4, the set is treated as the first.
            if((cur_nLevelA - sizeOfLockingSet) <= 0)
                recommendUnlock = true;    //the first set can only be unlockable
            else if(!isLocked(cur_nLevelA - sizeOfLockingSet))  //part1:prev
                recommendUnlock = true;
            else
                recommendUnlock = false;



            // Both conditions are needed to show the buy option: enough coins and an unlocked
            // predecessor.
            if(scrLockSetA.GetPrice() <= getPunktestand())
            {
                if(recommendUnlock)
                {
                    scrLockSetA.ShowUnlockable(false);
                    scrLockSetA.ShowLockable(true);

                    //.. code stelle sicher dass hier animationen eingeschaltet sind
                    if(scrLockSetA) 
                        if(scrLockSetA.GetgoLockable()) 
                            if(scrLockSetA.GetgoLockable().animation)
                                scrLockSetA.GetgoLockable().animation.Play("aniSwingUnlockable");

                }
            }
        }
        else
        {
            scrLockSetA.ShowUnlockable(false);
            scrLockSetA.ShowLockable(false);
            scrLockSetA.ShowPrice(false);
            scrLockSetA.ShowLockText(false);

            //... code stelle sicher dass hier animationen ausgeschaltet sind
            if(scrLockSetA)
                if(scrLockSetA.GetgoLockable())
                    if(scrLockSetA.GetgoLockable().animation)
                        scrLockSetA.GetgoLockable().animation.Stop("aniSwingUnlockable");
        }
    }




    public void CheckLockingB(int nLevel) //pruefe ob first-level of current locked/sperr complex
    {
        cur_nLevelB = scrFirstLevelSetB.GetnText(); //holt das aktuelle einzelplayer level vom row in level menu


        if(isLocked(cur_nLevelB))
        {
            scrLockSetB.ShowUnlockable(true);
            scrLockSetB.ShowLockable(false);
            scrLockSetB.ShowPrice(true);
            scrLockSetB.ShowLockText(true);

            // pruefe zuerste meine tatsaechliche Berechtigung oben und Preislage sonst
            if(scrLockSetB.GetPrice() <= getPunktestand() && !isLocked(cur_nLevelA))
            {
                scrLockSetB.ShowUnlockable(false);
                scrLockSetB.ShowLockable(true);

                //.. code stelle sicher dass hier animationen eingeschaltet sind
                if(scrLockSetB)
                    if(scrLockSetB.GetgoLockable())
                        if(scrLockSetB.GetgoLockable().animation)
                            scrLockSetB.GetgoLockable().animation.Play("aniSwingUnlockable");

            }
        }
        else
        {
            scrLockSetB.ShowUnlockable(false);
            scrLockSetB.ShowLockable(false);
            scrLockSetB.ShowPrice(false);
            scrLockSetB.ShowLockText(false);

            //.. code stelle sicher dass hier animationen ausgeschaltet sind
            if(scrLockSetB)
                if(scrLockSetB.GetgoLockable())
                    if(scrLockSetB.GetgoLockable().animation)
                        scrLockSetB.GetgoLockable().animation.Stop("aniSwingUnlockable");
        }
    }



    public void CheckLockingC(int nLevel) //pruefe ob first-level of current locked/sperr complex
    {
        cur_nLevelC = scrFirstLevelSetC.GetnText(); //holt das aktuelle einzelplayer level vom row in level menu


        if(isLocked(cur_nLevelC))
        {
            scrLockSetC.ShowUnlockable(true);
            scrLockSetC.ShowLockable(false);
            scrLockSetC.ShowPrice(true);
            scrLockSetC.ShowLockText(true); 

            // pruefe zuerste meine tatsaechliche Berechtigung oben und Preislage sonst
            if(scrLockSetC.GetPrice() <= getPunktestand() && !isLocked(cur_nLevelB))
            {
                scrLockSetC.ShowUnlockable(false);
                scrLockSetC.ShowLockable(true);

                //.. code stelle sicher dass hier animationen eingeschaltet sind
                if(scrLockSetC)
                    if(scrLockSetC.GetgoLockable())
                        if(scrLockSetC.GetgoLockable().animation)
                            scrLockSetC.GetgoLockable().animation.Play("aniSwingUnlockable");

            }
        }
        else
        {
            scrLockSetC.ShowUnlockable(false);
            scrLockSetC.ShowLockable(false);
            scrLockSetC.ShowPrice(false);
            scrLockSetC.ShowLockText(false);

            //.. code stelle sicher dass hier animationen ausgeschaltet sind
            if(scrLockSetC)
                if(scrLockSetC.GetgoLockable())
                    if(scrLockSetC.GetgoLockable().animation)
                        scrLockSetC.GetgoLockable().animation.Stop("aniSwingUnlockable");
        }
    }


    /// <summary>
    /// The order matters: B and C read the levels cached by the checks before them.
    /// </summary>
    public void CheckLockings() //aufrufen der drei Checks
    {
        CheckLockingA(cur_nLevelA);
        CheckLockingB(cur_nLevelB);
        CheckLockingC(cur_nLevelC);
    }


    #region UnlockSets_A_B_C

    /// <summary>
    /// Purchases only increase the local total, and getPunktestand subtracts it from the account
    /// balance. The price is therefore not checked against the balance here.
    /// </summary>
    public void Buy(int thePrice)
    {
       int old_local_boughts = PlayerPrefs.GetInt(keyCoinsLocalBoughts, 0);
       PlayerPrefs.SetInt(keyCoinsLocalBoughts, old_local_boughts + thePrice);
    }

    
    public void UnlockSetA()
    {
        //Sicherheitscheck
        if(cur_nLevelA == 0 || tmp_LockSetA_Unlocked)
            return; //abgelehnt, da unvollstaendige daten oder schon gekauft

        // The flag is set before charging, so a repeated call returns at the guard instead of
        // buying again.
        tmp_LockSetA_Unlocked = true;
        Buy(scrLockSetA.GetPrice());

        //update anzeige
        scrButtonBuyAds.UpdateCoins();

        //update this
        scrGeldAnzeige.UpdateCoins(); //refresh
        scrLockSetA.ShowUnlockable(false);
        scrLockSetA.ShowLockable(false);
        scrLockSetA.ShowPrice(false);
        scrLockSetA.ShowLockText(false);
        //hole dir die erste stelle von Row A
        for(int i = cur_nLevelA; i < cur_nLevelA + sizeOfLockingSet; i++)
            _unlock(i);

        // B and C are rechecked because their eligibility depends on the set just unlocked.
        CheckLockingB(cur_nLevelB);
        CheckLockingC(cur_nLevelC);
    }

    
    public void UnlockSetB()
    {
       //Sicherheitscheck
       if(cur_nLevelB == 0 || tmp_LockSetB_Unlocked)
          return; //abgelehnt, da unvollstaendige daten oder schon gekauft
       tmp_LockSetB_Unlocked = true;

       Buy(scrLockSetB.GetPrice());

       //update anzeige
       scrButtonBuyAds.UpdateCoins();

       //update this
       scrGeldAnzeige.UpdateCoins(); //refresh
       scrLockSetB.ShowUnlockable(false);
       scrLockSetB.ShowLockable(false);
       scrLockSetB.ShowPrice(false);
       scrLockSetB.ShowLockText(false);
       //hole dir die erste stelle von Row B
       for(int i = cur_nLevelB; i < cur_nLevelB + sizeOfLockingSet; i++)
           _unlock(i);

       // Only C depends on B, so only C is rechecked.
       CheckLockingC(cur_nLevelC);
    }

    
    public void UnlockSetC()
    {
        //Sicherheitscheck
        if(cur_nLevelC == 0 || tmp_LockSetC_Unlocked)
            return; //abgelehnt, da unvollstaendige daten oder schon gekauft

        tmp_LockSetC_Unlocked = true;

        Buy(scrLockSetC.GetPrice());

        //update anzeige
        scrButtonBuyAds.UpdateCoins();

        //update this
        scrGeldAnzeige.UpdateCoins(); //refresh
        scrLockSetC.ShowUnlockable(false);
        scrLockSetC.ShowLockable(false);
        scrLockSetC.ShowPrice(false);
        scrLockSetC.ShowLockText(false);
        //hole dir die erste stelle von Row C
        for(int i = cur_nLevelC; i < cur_nLevelC + sizeOfLockingSet; i++)
            _unlock(i);
    }

    /// <summary>
    /// This re-enables buying each set once more. Until it is called, every set can be bought at
    /// most once.
    /// </summary>
    public void ResetTemporaryUnlocks()
    {
        tmp_LockSetA_Unlocked = false;
        tmp_LockSetB_Unlocked = false;
        tmp_LockSetC_Unlocked = false;
    }

    #endregion
    // =========================================================================
    // =========================================================================
    // =========================================================================

	
}
