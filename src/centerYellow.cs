/*
 * Stops all of its animations on the third OnAniEndPong call counted from Start.
 */
using System;
using UnityEngine;
[Serializable]
public class centerYellow : MonoBehaviour
{
	private int counter;
	public virtual void Start()
	{
		counter = 0;
	}
	public virtual void OnAniEndPong()
	{
		counter++;
		if (counter == 3)
		{
			animation.Stop();
		}
	}
	public virtual void Main()
	{
	}
}
