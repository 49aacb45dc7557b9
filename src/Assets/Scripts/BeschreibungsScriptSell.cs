/*
 * Cycles a TextMesh through eight sell texts from MenueMain, recolouring it for each line. Awake
 * shows the first line at once and starts a coroutine that moves to the next line every
 * timeNextTextLine seconds while the static enableText stays true.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class BeschreibungsScriptSell : MonoBehaviour
{
	
		/// <summary>
		/// Shared by all instances; once it is set false, each running loop still shows one more
		/// line after its current wait and then ends.
		/// </summary>
		[NonSerialized]
		public static bool enableText  = true;
		private TextMesh tm ;
		private int counterTextIndex  ;
		public float timeNextTextLine ;
		
		
		public BeschreibungsScriptSell ()
		{
			this.timeNextTextLine = 3;
		}
		
		public virtual void Awake ()
		{
			BeschreibungsScriptSell self  = this;
			this.counterTextIndex = 0;
			// Needs a TextMesh on the same object, since the first line and colour are set here
			// before any wait.
			this.tm = this.GetComponent("TextMesh") as TextMesh;
			this.tm.text = self.GetTextByIndex();
			self.StartCoroutine(self.ShowText());
		}
		
		private IEnumerator ShowText ()
		{
			while(BeschreibungsScriptSell.enableText)
			{
				yield return new WaitForSeconds(this.timeNextTextLine);
				this.tm.text = this.GetTextByIndex();
			}
		}
		
		private string GetTextByIndex ()
		{
			string result  = null as string;
			// Each branch sets a colour, returns its line and advances the counter; after index 7
			// it wraps to 0, so index 7 shows sellText7 in yellow and the next call shows
			// sellText0 in red.
			if(this.counterTextIndex == 0)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.red;
				result = MenueMain.sellText0;
			}
			else if(this.counterTextIndex == 1)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.cyan;
				result = MenueMain.sellText1;
			}
			else if(this.counterTextIndex == 2)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.green;
				result = MenueMain.sellText2;
			}
			else if(this.counterTextIndex == 3)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.red;
				result = MenueMain.sellText3;
			}
			else if(this.counterTextIndex == 4)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.yellow;
				result = MenueMain.sellText4;
			}
			else if(this.counterTextIndex == 5)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.cyan;
				result = MenueMain.sellText5;
			}
			else if(this.counterTextIndex == 6)
			{
				this.counterTextIndex++;
				this.tm.renderer.material.color = Color.red;
				result = MenueMain.sellText6;
			}
			else if(this.counterTextIndex == 7)
			{
				this.counterTextIndex = 0;
				this.tm.renderer.material.color = Color.yellow;
				result = MenueMain.sellText7;			
			}
			else 
			{
				// Reached only if the counter leaves 0 to 7; returns sellText0 without changing
				// colour or counter.
				result = MenueMain.sellText0;
			}
			return result;
		}
		
		public virtual void Main ()
		{
		}
}
