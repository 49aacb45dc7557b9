/*
 * Scales the level caption's font to the screen's longer side and writes the uppercased level
 * label and number. When the caption's animation ends, OnEndShowLevelText lets MenueMain show its
 * GUI.
 */
using UnityEngine;

[System.Serializable]
public class aniLevelText : MonoBehaviour
{
	//global styles
	public GUISkin myGUISkin;
	
	public virtual void Awake()
	{
		// set font-size for Android
		//50 default on 800x480 
		int tmpScrSize = 0;
		
		if(Screen.width > Screen.height)
			tmpScrSize = Screen.width;
		else
			tmpScrSize = Screen.height;
			
		// Outside 481 to 1023 the size scales from an 800 baseline: a 1280 side turns font 50 into
		// 80, and a 480 side gives 30. In between it stays fixed at 50.
		if(tmpScrSize <= 480)
		{
			guiText.fontSize = (int)(tmpScrSize / 800f * guiText.fontSize);
		}
		else if (tmpScrSize >= 1024)
		{
			guiText.fontSize = (int)(tmpScrSize / 800f * guiText.fontSize);
		}
		else
			guiText.fontSize = 50;
		
		
		//parti level
		if(MenueMain._curLevelID >= 1)
		{
			guiText.text = MenueMain.sLevel;
			guiText.text = guiText.text.ToUpper();
			guiText.text = guiText.text + " " + MenueMain._curLevelID;
		}
	}
	
	public virtual void OnEndShowLevelText()
	{		
		MenueMain tmpMenueMain = (Camera.main.GetComponent("MenueMain") as MenueMain);
		if(tmpMenueMain) MenueMain.enableShowGUI = true;
	}
	
	public virtual void OnGUI()
	{
		if (myGUISkin!=null)
		{
			GUI.skin = myGUISkin;
		}
	}
	
	//obligatory
	public virtual void Main() {}
}
