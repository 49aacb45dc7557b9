/*
 * Component with two public string fields for the Inspector; its constructor and every method have
 * empty bodies, so it does nothing.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Ani_Spirale_ReverseStop : MonoBehaviour
{
	
		public string objID_sTagREVERSE ;
		
		public string anim_sNameREVERSE ;
		
		public Ani_Spirale_ReverseStop ()
		{
		}
		
		public virtual void Start ()
		{
		}
		
		public virtual void Update ()
		{
		}
		
		public virtual void doReverseSpiraleBruecke ()
		{
		}
		
		public virtual void Main ()
		{
		}
}
