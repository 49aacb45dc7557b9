/*
 * Tints this object's material red once, as soon as the component wakes.
 */
using System;
using UnityEngine;


[Serializable]
public class buttonMaker : MonoBehaviour
{
    public buttonMaker()
    {
    }

    public virtual void Awake()
    {
        this.renderer.material.color = Color.red;
    }

    public virtual void Main()
    {
    }
}
