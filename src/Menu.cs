/*
 * Provides an on-screen editor that moves, rotates and cycles through scene objects and zooms the
 * main camera. On every GUI event OnGUI looks up the selected object from the static
 * curSelectedObjID, snaps the "Edit-Move" marker onto it, and then applies whichever button was
 * pressed. Main sets the step sizes and the selection range that the buttons use.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
	public GameObject brett1;
	public GameObject brett2;
	public GameObject brett3;
	public GameObject brett4;
	public GameObject brett5;
	public GameObject Hebearm1;
	public GameObject obj;
    public GameObject objEditMove;

    public float stepLength; //distance to move objects to left, right, top,bottom
    public float zoomLength; //distance to move the camera backward or forward, delta
    public float rotateLength; //delta


    /// <summary>
    /// Static, so every Menu instance shares one selection; the cycle buttons keep it between 1 and
    /// lastObjID.
    /// </summary>
    [System.NonSerialized]
	public static int curSelectedObjID;
	public int lastObjID;
    public GameObject particle;

	
	public Menu()
	{
	}

	
	public void Awake ()
	{
        objEditMove = GameObject.Find("Edit-Move");
        // Parks the marker at x = -50 until OnGUI snaps it to a selected object.
        if(objEditMove != null)
        {
            Vector3 editPos = objEditMove.transform.position;
            editPos.x = -50;
            objEditMove.transform.position = editPos;
        }
	}
	

	public void Start ()
	{
	}
	

	public void Update ()
	{
	}


    public void OnGUI() 
    {
		objEditMove = GameObject.Find("Edit-Move");

        // Only IDs 1 to 8 change obj; any other ID keeps the previous object, which may be the
        // camera after a zoom click.
        if(curSelectedObjID == 1)
            obj = GameObject.FindGameObjectWithTag("Obj01");
		else if(curSelectedObjID == 2)
			obj = GameObject.Find("Holzbrett2");
		else if(curSelectedObjID == 3)
			obj = GameObject.Find("Holzbrett3");
		else if(curSelectedObjID == 4)
			obj = GameObject.Find("Holzbrett4");
		else if(curSelectedObjID == 5)
			obj = GameObject.Find("Holzbrett5");
		else if(curSelectedObjID == 6)
			obj = GameObject.Find("Holzbrett6");
		else if(curSelectedObjID == 7)
			obj = GameObject.Find("Hebearm1");
		else if(curSelectedObjID == 8)
			obj = GameObject.Find("Holzbrett8");

		if(objEditMove != null && obj != null)
		{
		   Vector3 editPos = objEditMove.transform.position;
		   editPos.x = obj.transform.position.x;
		   editPos.y = obj.transform.position.y;
		   objEditMove.transform.position = editPos;
		   Quaternion editRot = objEditMove.transform.rotation;
		   // Copies only the raw z component of the quaternion, not an angle; the marker's x, y
		   // and w stay as they were.
		   editRot.z = obj.transform.rotation.z;
		   objEditMove.transform.rotation = editRot;
		}

        // Screen.width / 5 * 4 uses integer math, so a 1000-pixel-wide screen puts this button at
        // x = 800. "Right" subtracts stepLength from x and "Left" adds it.
        if(GUI.Button(new Rect(Screen.width / 5 * 4, Screen.height / 2, 100, 50), "Right"))
        {
            if(obj != null)
            {
               Vector3 pos = obj.transform.position;
               pos.x = pos.x - stepLength;
               obj.transform.position = pos;
            }
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 - (2*54), Screen.height / 2, 100, 50), "Left"))
        {
			if(obj != null)
			{
                Vector3 pos = obj.transform.position;
                pos.x = pos.x + stepLength;
                obj.transform.position = pos;
			}
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 - ( 52), Screen.height / 2 - (52 + 3), 100, 50), "Oben"))
        {
			if(obj != null)
			{
                Vector3 pos = obj.transform.position;
                pos.y = pos.y + stepLength;
                obj.transform.position = pos;
			}
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 - ( 52), Screen.height / 2 + (52 + 3), 100, 50), "Unten"))
        {
			if(obj != null)
			{
                Vector3 pos = obj.transform.position;
                pos.y = pos.y - stepLength;
                obj.transform.position = pos;
			}
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 + 50, Screen.height / 2 + 105, 50, 50), "L"))
        {
			if(obj != null)
			{
                // rotateLength is added straight to the quaternion's z component, not to an angle
                // in degrees.
                Quaternion rot = obj.transform.rotation;
                rot.z = rot.z - rotateLength;
                obj.transform.rotation = rot;
			}
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 + 105, Screen.height / 2 + 105, 50, 50), "R"))
        {
			if(obj != null)
			{
                Quaternion rot = obj.transform.rotation;
                rot.z = rot.z + rotateLength;
                obj.transform.rotation = rot;
			}
        }
        // With lastObjID 6, "<<" at ID 6 gives 7, which wraps to 1; ">>" at ID 1 gives 0, which
        // wraps to 6.
        if(GUI.Button(new Rect(Screen.width / 5 * 4 + 50, Screen.height / 2 + 155, 50, 50), "<<"))
        {
            curSelectedObjID++;
            if(curSelectedObjID > lastObjID)
                curSelectedObjID = 1;
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 + 105, Screen.height / 2 + 155, 50, 50), ">>"))
        {
            curSelectedObjID--;
            if(curSelectedObjID <= 0)
                curSelectedObjID = lastObjID;
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 + 50, Screen.height / 2 + 55, 50, 50), "--"))
        {
			//zoom in
			obj = GameObject.Find("Main Camera");
			if(obj != null)
			{
				// Stops the camera animation so it does not move the camera back over this z
				// change.
				obj.animation.Stop();
                Vector3 pos = obj.transform.position;
                pos.z = pos.z + zoomLength;
                obj.transform.position = pos;
			}
        }
        if(GUI.Button(new Rect(Screen.width / 5 * 4 + 105, Screen.height / 2 + 55, 50, 50), "++"))
        {
			//zoom out
			obj = GameObject.Find("Main Camera");
			if(obj != null)
			{
				obj.animation.Stop();
                Vector3 pos = obj.transform.position;
                pos.z = pos.z - zoomLength;
                obj.transform.position = pos;
			}
        }
    }

	
	/// <summary>
	/// Sets the step sizes and limits selection cycling to IDs 1 to 6, so the cycle buttons never
	/// reach IDs 7 and 8 in OnGUI.
	/// </summary>
	public void Main ()
	{
        this.stepLength = 0.3f;
        this.zoomLength = 0.7f;
        this.rotateLength = 0.1f;


        curSelectedObjID = 1;
		lastObjID = 6;
	}
}
