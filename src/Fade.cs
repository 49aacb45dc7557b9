/*
 * Draws a full-screen texture whose alpha rises or falls each GUI frame, so the scene fades in or
 * out. fadeIn and fadeOut only set the direction. OnGUI applies that direction's speed, scaled by
 * frame time, and clamps alpha to 0..1. Start resets alpha to opaque and begins a fade in. While
 * fading out outside the finish-level sequence, OnGUI also draws a centred exit or loading label
 * sized to the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class Fade : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	
	public float fadeSpeedIN;
	public float fadeSpeedOUT;
	
	public int drawDepth;
	
	private float alpha;
	private int fadeDir;
	
	public Font myFont;
	
	public Fade()
	{
		fadeSpeedIN = 0.2f;
		fadeSpeedOUT = 0.1f;
		drawDepth = -1000;
		alpha = 1f;
		fadeDir = -1;
	}
	
	public virtual void OnGUI()
	{
		if (myFont != null)
		{
			GUI.skin.font = myFont;
		}
		
		if (fadeDir == -1)
		{
			// Fading in from alpha 1 at speed 0.2 per second reaches full transparency after 5
			// seconds.
			alpha += (fadeDir * fadeSpeedIN * Time.deltaTime);
		}
		else
		{
			alpha += (fadeDir * fadeSpeedOUT * Time.deltaTime);
		}
		
		// Clamping stops alpha at fully transparent or fully opaque.
		alpha = Mathf.Clamp01(alpha);
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
		
		if (fadeDir == 1)
		{
			if (!Globals.isSequenceFinishLevel)
			{
				GUI.skin.label.fontSize = 27;
				GUI.skin.label.fixedHeight = 27;
				
				int size;
				// size is the longer screen side, so the label scales the same in portrait and
				// landscape.
				if (Screen.width > Screen.height)
				{
					size = Screen.width;
				}
				else
				{
					size = Screen.height;
				}
				
				if (size <= 480)
				{
					GUI.skin.label.fontSize = 14;
					GUI.skin.label.fixedHeight = 23;
				}
				else if (size >= 1024)
				{
					// For example, size 1600 gives fontSize 14 * 2 * 2 = 56 and fixedHeight 92;
					// sizes from 481 to 1023 keep 27.
					GUI.skin.label.fontSize = (int)(14 * (size / 800f) * 2);
					GUI.skin.label.fixedHeight = 23 * (size / 800f) * 2;
				}
				
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.skin.label.fontStyle = FontStyle.Bold;
				
				GUI.contentColor = Color.white;
				
				if (MenueMain.preExit)
				{
					GUI.Label(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 13, 400, 27 * (size / 800f)), MenueMain.sExit);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 13, 400, 27 * (size / 800f)), MenueMain.sLoading);
				}
			}
		}
	}
	
	public virtual void fadeIn()
	{
		fadeDir = -1;
	}
	
	public virtual void fadeOut()
	{
		fadeDir = 1;
	}
	
	public virtual void Start()
	{
		// Levels from 1 upward use a faster fade out, 2 seconds instead of 10 from opaque to
		// clear.
		if (MenueMain._curLevelID >= 1)
		{
			fadeSpeedIN = 0.2f;
			fadeSpeedOUT = 0.5f;
		}
		
		alpha = 1;
		fadeIn();
	}
}
