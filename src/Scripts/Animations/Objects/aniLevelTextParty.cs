/*
 * Scales the GUIText font size to the screen's longer side and sets the text. OnEndShowLevelText
 * re-enables the main menu GUI.
 */
using UnityEngine;

[System.Serializable]
public class aniLevelTextParty : MonoBehaviour
{
	public virtual void Awake()
	{
		// set font-size for Android
		//50 default on 800x480 
		int tmpScrSize = 0;
		
		if(Screen.width > Screen.height)
			tmpScrSize = Screen.width;
		else
			tmpScrSize = Screen.height;
			
		// With a longer side of 1280 and fontSize 50, the size becomes 1280 / 800 × 50 = 80; from
		// 481 to 1023 it is fixed at 50.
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
		guiText.text = "YOU WIN";
	}
	
	public virtual void OnEndShowLevelText()
	{
		MenueMain.enableShowGUI = true;
	}
	
	//obligatory
	public virtual void Main() {}
}
