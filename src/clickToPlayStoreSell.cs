/*
 * Opens a market store search URL when the object is clicked.
 */
using System;
using UnityEngine;
[Serializable]
public class clickToPlayStoreSell : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.OpenURL("market://search?q=pub:Sample-Publisher");
	}
	public virtual void Main()
	{
	}
}
