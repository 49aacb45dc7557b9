/*
 * Counts distinct objects colliding with any instance, up to five, because the slots, count and
 * isCompleted are static. ProofHit ignores an object already stored, puts a new one in the first
 * free slot and calls Count. Count sets isCompleted once count reaches maxKugeln. ResetCount
 * clears the shared state for a new round.
 */
using System;
using UnityEngine;

[Serializable]
public class GabelDetektorN5 : MonoBehaviour
{
	[NonSerialized]
	private static int count;
	[NonSerialized]
	private static GameObject goN1;
	[NonSerialized]
	private static GameObject goN2;
	[NonSerialized]
	private static GameObject goN3;
	[NonSerialized]
	private static GameObject goN4;
	[NonSerialized]
	private static GameObject goN5;
	[NonSerialized]
	public static bool isCompleted;
	
	public int maxKugeln;
	
	public GabelDetektorN5()
	{
		maxKugeln = 5;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter(Collision hit)
	{
		ProofHit(hit);
	}
	
	public static void ResetCount()
	{
		goN1 = null;
		goN2 = null;
		goN3 = null;
		goN4 = null;
		goN5 = null;
		
		count = 0;
		isCompleted = false;
	}
	
	public virtual void Count()
	{
		count++;
		
		// count is shared, but maxKugeln is read from the instance that was hit.
		if (count >= maxKugeln) isCompleted = true;
	}
	
	public virtual bool ProofHit(Collision hit)
	{
		// After completion every hit returns true and nothing more is stored.
		if (isCompleted) return true;
		
		if (goN1 == hit.gameObject) return false;
		if (goN2 == hit.gameObject) return false;
		if (goN3 == hit.gameObject) return false;
		if (goN4 == hit.gameObject) return false;
		if (goN5 == hit.gameObject) return false;
		
		if (goN1 == null) goN1 = hit.gameObject;
		else if (goN2 == null) goN2 = hit.gameObject;
		else if (goN3 == null) goN3 = hit.gameObject;
		else if (goN4 == null) goN4 = hit.gameObject;
		else if (goN5 == null) goN5 = hit.gameObject;
		else return false;
		
		Count();
		return true;
	}
}
