/*
 * Start, Update and Main have empty bodies, so this component adds no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class KanoneGrundplatte : MonoBehaviour
{
    public KanoneGrundplatte()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        return;
    }

    public virtual void Main()
    {
    }
}
