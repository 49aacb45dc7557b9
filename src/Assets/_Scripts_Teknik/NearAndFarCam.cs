/// <summary>
/// Start and Update are empty, so this component does nothing per frame.
/// </summary>
public class NearAndFarCam : UnityEngine.MonoBehaviour
{
	// Use this for initialization
	public virtual void Start() 
	{ 
	}
	
// Update is called once per frame
	public virtual void Update() 
	{
	}
}
