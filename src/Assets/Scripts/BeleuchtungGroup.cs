/*
 * Component whose constructor and every method have empty bodies, adding no behaviour.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BeleuchtungGroup : MonoBehaviour
{
	
		public BeleuchtungGroup ()
		{
		}
		
		public virtual void Start ()
		{
		}
		
		public virtual void Update ()
		{
		}
		
		public virtual void Main ()
		{
		}
}
