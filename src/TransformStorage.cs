using UnityEngine;

// Keeps a game object's position, rotation and scale, so that Globals can put the pieces back
// where the player left them when a run is stopped. A struct: Globals' static fields hold it in place.
public struct TransformStorage
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 localScale;

    /// <summary>
    /// Position and rotation are world space, scale is local. A piece restored under another parent
    /// keeps its world pose but not its world scale.
    /// </summary>
    public void StoreFromGameObject(GameObject go)
    {
        position = go.transform.position;
        rotation = go.transform.rotation;
        localScale = go.transform.localScale;
    }

    public void CopyStorageToGameObject(GameObject go)
    {
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.transform.localScale = localScale;
    }
}
