using UnityEngine;

[System.Serializable]
public class ErrorTextAus : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void DisableErrorText () {
        CheckForbiddenCollision.enableTextError=false;
        CheckForbiddenCollisionExtra.enableTextError=false;
    }
}
