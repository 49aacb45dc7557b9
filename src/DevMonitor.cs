/*
 * Runtime debug overlay: it lets a developer pick a physics object in the scene, read its
 * transform and velocities, nudge its position or rotation, and watch it through a second camera.
 * Update handles the left-ctrl on/off switch, places the panel rectangle and picks a target with a
 * raycast. OnGUI then draws the panel from that rectangle and target each GUI pass and applies any
 * button or field input straight to the selected object's Transform. The helper camera is spawned
 * once in Start and is only moved, turned and shown or hidden afterwards. Its current yaw is
 * tracked in the _camRotated flags.
 */
using System;
using UnityEngine;

[Serializable]
public class DevMonitor : MonoBehaviour
{ 
    /// <summary>
    /// Switched by left ctrl in Update. While false, both Update and OnGUI return at once, so the
    /// panel is not drawn and the selection cannot change.
    /// </summary>
    public bool      activeMonitor = true;

    /// <summary>
    /// Panel area in GUI coordinates, where the origin is top-left. Update recomputes it each frame
    /// from the two sizes below, and every control in OnGUI is placed relative to its xMin/yMin.
    /// </summary>
    Rect     rectMonitor;
    int      widthMonitor = 333;
    int      heightMonitor = 200;
    /// <summary>
    /// When true, Update anchors the panel to the bottom-right screen corner instead of the
    /// top-left.
    /// </summary>
    public bool      posBottomRight;
    /// <summary>
    /// Only Update's raycast sets this. While it is null, OnGUI stops after the header line.
    /// </summary>
    GameObject     goCurSelected = null; // current selected GameObject
    bool     useCam = false;
    GameObject     monitorCam = null;
    /// <summary>
    /// Gap between the helper camera and the target along the axis of the chosen view. It is edited
    /// through the DevCam text field.
    /// </summary>
    float     distanceCam = 10;

    /// <summary>
    /// Front/left/right/top/bottom view choices for the helper camera. OnGUI's view blocks clear
    /// the other flags when one is active; the top and bottom choices only ever appear unchecked.
    /// </summary>
    bool _camV = true;
    bool     _camL = false;
    bool     _camR = false;
    bool     _camO = false;
    bool     _camU = false;        
    /// <summary>
    /// These two flags record the helper camera's yaw relative to its spawn rotation. _camRotatedL
    /// means +90 degrees and _camRotatedR means -90 degrees, and the view blocks clear one whenever
    /// they set the other. The front view uses them to turn the camera back.
    /// </summary>
    bool     _camRotatedL = false; // camera rotated to left
    bool     _camRotatedR = false; // camera rotated to right  
        
    /// <summary>
    /// Step size for the nudge buttons. Position buttons add it in world units; rotation buttons
    /// pass it to Transform.Rotate, which reads it as degrees around the object's local axes. With
    /// 0.1, a "5+" press adds 0.5.
    /// </summary>
    float     _lenghtTransform = 0.1f;
    /// <summary>
    /// Axis that the nudge buttons act on: "X", "Y" or "Z". Keys in OnGUI change it.
    /// </summary>
    string _axis = "X";
    
    public void Awake () 
    {
        // Gives the rectangle its size before any Update runs, so an early OnGUI pass still has an
        // area to draw in.
        rectMonitor.Set(0, 0, widthMonitor, heightMonitor);    
    }
    
    public void Start () 
    {
        if (monitorCam == null)
        {
            // Loads the "MonitorCam" prefab from a Resources folder and clones it at this
            // component's pose. The clone's starting rotation is the zero point for the yaw flags.
            monitorCam = (GameObject) Instantiate(Resources.Load("MonitorCam") as GameObject, transform.position, transform.rotation);
            
            Vector3 posMonitorCam = monitorCam.transform.position;
            // Pushes the spawn point to z = 30 and keeps x and y from this object.
            posMonitorCam.z = 30;
            monitorCam.transform.position = posMonitorCam;
            
            // The helper camera stays hidden until a DevCam view is active in OnGUI.
            monitorCam.SetActive(false);
        }
    }

    public void Update()
    {        
        // GetKeyUp fires once per release, so each tap of left ctrl flips the monitor on or off.
        if (Input.GetKeyUp("left ctrl"))
            activeMonitor = ! activeMonitor;
        
        if (!activeMonitor)
            return;
        
        // set DevMonitor-Position in the topleft or in the bottomright
        if (posBottomRight)
            rectMonitor.Set(Screen.width - widthMonitor, Screen.height - heightMonitor, widthMonitor, heightMonitor);
        else
            rectMonitor.Set(0, 0, widthMonitor, heightMonitor);
        
        RaycastHit hit = new RaycastHit();
        
        // Selection happens on the "Jump" input button. A ray goes from the main camera through
        // the mouse cursor.
        if (Input.GetButtonDown("Jump"))
        {
            var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            
            // Only hits on a collider with an attached Rigidbody pick a target, and then the
            // Rigidbody's GameObject is stored. A miss keeps the previous selection.
            if (Physics.Raycast(ray, out hit) && hit.rigidbody)
                goCurSelected = hit.rigidbody.gameObject;
        }               
    }    
        
    public void OnGUI()
    {         
        if (!activeMonitor)
            return;
        
        // BG - DevMonitor
        GUI.Box(rectMonitor, string.Empty);
            
        // These writes change the shared GUI.skin, so they affect every later label, including
        // other scripts' GUI. Each section below sets the font size again before it draws.
        GUI.skin.label.fontSize = 11;    
        GUI.skin.label.fontStyle = FontStyle.Bold;    
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        
        // A 15-pixel-high title strip spans the full panel width at the panel's top-left corner.
        GUI.Label(new Rect(rectMonitor.xMin, rectMonitor.yMin, widthMonitor, 15), "DevMonitor (V 0.1 by alex)");
        
        GUI.skin.label.fontSize = 10;    
        GUI.skin.label.fontStyle = FontStyle.Normal;    
        GUI.skin.label.alignment = TextAnchor.LowerLeft;
        
        // BG - selceted object
        GUI.Box(new Rect(rectMonitor.xMin + 3, rectMonitor.yMin + 13, widthMonitor - 6, 19), string.Empty);
        
        // Unity's object bool conversion is used here. It is false for null and also for a
        // destroyed GameObject.
        if (goCurSelected )
            GUI.Label(new Rect(rectMonitor.xMin + 5, rectMonitor.yMin + 15, widthMonitor - 10, 15), "selected.name= [" + goCurSelected.name + "], .tag= [" + goCurSelected.tag + "]");        
        else
            GUI.Label(new Rect(rectMonitor.xMin + 5, rectMonitor.yMin + 15, widthMonitor - 10, 15), "selected: NONE (with Rigidbody)");
        

        // Everything after this line reads goCurSelected without further checks, so the panel
        // shows only the header until a target exists.
        if (!goCurSelected ) 
            return;
        
        /* DevCam
        ----------------------------------------------------*/
        
        int x = (int) (rectMonitor.xMin + 5);
        // Baseline of the DevCam row. It sits 31 pixels below the panel top, just under the
        // selection box, and the rows below are offset from it.
        int y = (int) (rectMonitor.yMin + 26 + 5);
        GUI.skin.toggle.fontSize = 12;    
        GUI.skin.toggle.fontStyle = FontStyle.Normal;    
        GUI.skin.textField.fontSize = 14;    
        GUI.skin.textField.fontStyle = FontStyle.Normal;          
        
        string distanceCamStr;
        float parsedValue;
        
        // The toggle's new state is assigned and tested in the same expression. Unticking it goes
        // to the branch that hides the helper camera.
        if ( useCam = GUI.Toggle(new Rect(x, y, 80, 15), useCam, "DevCam") )
        {
            // V=Vorne
            _camV = GUI.Toggle(new Rect(x + 80, y, 30, 15), _camV, "V");
            // Front view. The camera takes the target's x and y and sits distanceCam behind it on
            // z. With target z = 5 and distance 10, the camera z is -5.
            if (_camV)
            {
                // camera view Front
                _camL=false;
                _camR=false;
                _camO=false;
                _camU=false;
                // The other view toggles are drawn unchecked so only V appears selected. A click
                // on L or R is written back into its flag.
                _camL = GUI.Toggle(new Rect(x + 30 + 80, y, 30, 15), false, "L");
                _camR = GUI.Toggle(new Rect(x + 60 + 80, y, 30, 15), false, "R");
                GUI.Toggle(new Rect(x + 90 + 80, y, 30, 15), false, "O");
                GUI.Toggle(new Rect(x + 120 + 80, y, 30, 15), false, "U");
                
                // The field shows distanceCam rebuilt as text on each pass. Text that does not
                // parse as a float leaves distanceCam unchanged and is replaced by the old value
                // on the next pass.
                distanceCamStr = GUI.TextField(new Rect(x + 150 + 80, y, 50, 20), string.Empty + distanceCam);    
                if (float.TryParse(distanceCamStr, out parsedValue)) distanceCam = parsedValue;
                
                // The camera is first moved onto the target and then offset on z only.
                monitorCam.transform.position = goCurSelected.transform.position;
                
                // for L and R necessary consider once a rotation
                if (_camRotatedL)
                {
                    monitorCam.transform.Rotate(0,-90,0);   
                    _camRotatedL = false;
                }
                else if (_camRotatedR)
                {
                    monitorCam.transform.Rotate(0,90,0);   
                    _camRotatedR = false;
                }
                                
                Vector3 posMonitorCam = monitorCam.transform.position;
                // Front offset: z = target.z - distanceCam, with x and y matching the target.
                posMonitorCam.z = goCurSelected.transform.position.z - distanceCam;
                monitorCam.transform.position = posMonitorCam;
                
                monitorCam.SetActive(true);
            }
            
            // L=Links
            _camL = GUI.Toggle(new Rect(x + 30 + 80, y, 30, 15), _camL, "L");
            if (_camL)
            {
                // camera view left
                _camV=false;
                _camR=false;
                _camO=false;
                _camU=false;
                GUI.Toggle(new Rect(x +  80, y, 30, 15), false, "V");
                _camR = GUI.Toggle(new Rect(x + 60 + 80, y, 30, 15), false, "R");
                GUI.Toggle(new Rect(x + 90 + 80, y, 30, 15), false, "O");
                GUI.Toggle(new Rect(x + 120 + 80, y, 30, 15), false, "U");
                
                distanceCamStr = GUI.TextField(new Rect(x + 150 + 80, y, 50, 20), string.Empty + distanceCam);   
                if (float.TryParse(distanceCamStr, out parsedValue)) distanceCam = parsedValue;
                
                monitorCam.transform.position = goCurSelected.transform.position;
                
                Vector3 posMonitorCam = monitorCam.transform.position;
                // Left view offset: x = target.x - distanceCam, with y and z matching the target.
                posMonitorCam.x = goCurSelected.transform.position.x - distanceCam;
                monitorCam.transform.position = posMonitorCam;
        
                // Turns the camera only when the left yaw is not yet applied, so repeated GUI
                // passes do not keep spinning it. From the right view (-90) it turns 180 to reach
                // +90; from the front (0) it turns 90.
                if (!_camRotatedL)
                {
                    if (_camRotatedR)
                        monitorCam.transform.Rotate(0,180,0);
                    else
                        monitorCam.transform.Rotate(0,90,0);   
                    
                    _camRotatedL = true;
                    _camRotatedR = false;
                }
                monitorCam.SetActive(true);
            }
            
            // R=Rechts
            _camR = GUI.Toggle(new Rect(x + 60 + 80, y, 30, 15), _camR, "R");
            if (_camR)
            {
                // camera view right
                _camV=false;
                _camL=false;
                _camO=false;
                _camU=false;
                GUI.Toggle(new Rect(x +  80, y, 30, 15), false, "V");
                GUI.Toggle(new Rect(x + 30 + 80, y, 30, 15), false, "L");
                GUI.Toggle(new Rect(x + 90 + 80, y, 30, 15), false, "O");
                GUI.Toggle(new Rect(x + 120 + 80, y, 30, 15), false, "U");
                
                distanceCamStr = GUI.TextField(new Rect(x + 150 + 80, y, 50, 20), string.Empty + distanceCam);   
                if (float.TryParse(distanceCamStr, out parsedValue)) distanceCam = parsedValue;
                
                monitorCam.transform.position = goCurSelected.transform.position;
                
                Vector3 posMonitorCam = monitorCam.transform.position;
                // Right view offset: x = target.x + distanceCam, with y and z matching the target.
                posMonitorCam.x = goCurSelected.transform.position.x + distanceCam;
                monitorCam.transform.position = posMonitorCam;
        
                // Mirror of the left case: -180 from the left view (+90) or -90 from the front, so
                // the camera ends at -90 either way.
                if (!_camRotatedR)
                {
                    if (_camRotatedL)
				        monitorCam.transform.Rotate(0,-180,0);
			        else 
                        monitorCam.transform.Rotate(0,-90,0);
                    
                    _camRotatedR = true;
                    _camRotatedL = false;
                }
                monitorCam.SetActive(true);
            }            
            }
            else
            {
                // deactivate devCam
                monitorCam.SetActive(false);
                
                // activate MainCamera
                GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            }
        
        /* select object for transform
        ----------------------------------------------------*/
        
        
        // BG - position and rotation
        GUI.skin.label.fontSize = 12;
        // The read-out area and the nudge rows are placed relative to y, so they move with the
        // DevCam row and the panel anchor.
        GUI.Box(new Rect(rectMonitor.xMin + 3, y + 5 + 18, widthMonitor - 6, 38), string.Empty);
        GUI.Label(new Rect(rectMonitor.xMin + 5, y + 5 + 17, widthMonitor - 10, 20), "Position: " + goCurSelected.transform.position.ToString() + ", Rotation: " + goCurSelected.transform.rotation.ToString());
        // Velocities come from the target's Rigidbody. Selection only accepts objects that have
        // one.
        GUI.Label(new Rect(rectMonitor.xMin + 5, y + 5 + 34, widthMonitor - 10, 20), "Velocity: " + goCurSelected.transform.rigidbody.velocity.ToString() + ", angularVelocity: " + goCurSelected.transform.rigidbody.angularVelocity.ToString());
        
        // TRANSFORM GameObject - selct X,Y,Z with the keys
        if (Input.GetKeyUp("x")) _axis = "X";
        // The axis is chosen by releasing the x, y or z key while the panel shows a target; other
        // keys keep the current axis.
        if (Input.GetKeyUp("y")) _axis = "Y";
        if (Input.GetKeyUp("z")) _axis = "Z";

        GUI.Label(new Rect(rectMonitor.xMin + 5, y + 10 + 51, widthMonitor - 10, 20), "Transforming:");
        GUI.Label(new Rect(rectMonitor.xMin + 5 + 100, y + 10 + 51, 40, 20), "value: ");
                
        GUI.skin.label.fontSize = 14;
        GUI.Label(new Rect(rectMonitor.xMin + 5 + 200, y + 10 + 51+2, 40, 20), "axis: " + _axis);
         
        GUI.skin.label.fontSize = 12;

        string lenghtTransformStr;
        // Edits the step size in the same way as the distance field: it is rebuilt from the float
        // each pass, and only text that parses replaces the value.
        lenghtTransformStr = GUI.TextField(new Rect(rectMonitor.xMin + 5 + 100 + 40, y + 10 + 51+1, 50, 20), string.Empty + _lenghtTransform);
        if (float.TryParse(lenghtTransformStr, out parsedValue)) _lenghtTransform = parsedValue;  
               
        // Box behind the two button rows. Position controls fill the left half and rotation
        // controls the right half.
        GUI.Box(new Rect(rectMonitor.xMin + 3, y + 15 + 68, widthMonitor - 6, 60), string.Empty);
        // position
        GUI.Label(new Rect(rectMonitor.xMin + 5, y + 15 + 68 + 2 + 2, widthMonitor - 10, 20), "Position: ");
        // The "+", "3+" and "5+" buttons add 1, 3 or 5 times the step to the selected axis of the
        // world position. The other two coordinates are copied through unchanged.
        if (GUI.Button(new Rect(rectMonitor.xMin + 70, y + 15+ 68+ 2 + 2, 30, 25), "+"))
        {
            if (_axis == "X")
            {   
                Vector3 setGOPositionX = goCurSelected.transform.position;
                setGOPositionX.x = goCurSelected.transform.position.x + _lenghtTransform;
                goCurSelected.transform.position = setGOPositionX;
            }
            else if (_axis == "Y")
            {
                Vector3 setGOPositionY = goCurSelected.transform.position;
                setGOPositionY.y = goCurSelected.transform.position.y + _lenghtTransform;
                goCurSelected.transform.position = setGOPositionY;
            }
            else if (_axis == "Z")
            {
                Vector3 setGOPositionZ = goCurSelected.transform.position;
                setGOPositionZ.z = goCurSelected.transform.position.z + _lenghtTransform;
                goCurSelected.transform.position = setGOPositionZ;
            }
        }   
        // Triple step. With step 0.1 on axis Y, y rises by 0.3.
        if (GUI.Button(new Rect(rectMonitor.xMin + 100, y + 15+ 68+ 2 + 2, 30, 25), "3+"))
        {
            if (_axis == "X")
            {   
                Vector3 setGOPositionX = goCurSelected.transform.position;
                setGOPositionX.x = goCurSelected.transform.position.x + (_lenghtTransform * 3);
                goCurSelected.transform.position = setGOPositionX;
            }
            else if (_axis == "Y")
            {
                Vector3 setGOPositionY = goCurSelected.transform.position;
                setGOPositionY.y = goCurSelected.transform.position.y + (_lenghtTransform * 3);
                goCurSelected.transform.position = setGOPositionY;
            }
            else if (_axis == "Z")
            {
                Vector3 setGOPositionZ = goCurSelected.transform.position;
                setGOPositionZ.z = goCurSelected.transform.position.z + (_lenghtTransform * 3);
                goCurSelected.transform.position = setGOPositionZ;
            }
        }
        if (GUI.Button(new Rect(rectMonitor.xMin + 130, y + 15+ 68+ 2 + 2, 30, 25), "5+"))
        {
            if (_axis == "X")
            {   
                Vector3 setGOPositionX = goCurSelected.transform.position;
                setGOPositionX.x = goCurSelected.transform.position.x + (_lenghtTransform * 5);
                goCurSelected.transform.position = setGOPositionX;
            }
            else if (_axis == "Y")
            {
                Vector3 setGOPositionY = goCurSelected.transform.position;
                setGOPositionY.y = goCurSelected.transform.position.y + (_lenghtTransform * 5);
                goCurSelected.transform.position = setGOPositionY;
            }
            else if (_axis == "Z")
            {
                Vector3 setGOPositionZ = goCurSelected.transform.position;
                setGOPositionZ.z = goCurSelected.transform.position.z + (_lenghtTransform * 5);
                goCurSelected.transform.position = setGOPositionZ;
            }                       
        }
        // The second row mirrors the first row and subtracts the same multiples.
        if (GUI.Button(new Rect(rectMonitor.xMin + 70, y + 15+ 68+ 2 + 2 + 25, 30, 25), "-"))
        {
            if (_axis == "X")
            {   
                Vector3 setGOPositionX = goCurSelected.transform.position;
                setGOPositionX.x = goCurSelected.transform.position.x - _lenghtTransform;
                goCurSelected.transform.position = setGOPositionX;
            }
            else if (_axis == "Y")
            {
                Vector3 setGOPositionY = goCurSelected.transform.position;
                setGOPositionY.y = goCurSelected.transform.position.y - _lenghtTransform;
                goCurSelected.transform.position = setGOPositionY;
            }
            else if (_axis == "Z")
            {
                Vector3 setGOPositionZ = goCurSelected.transform.position;
                setGOPositionZ.z = goCurSelected.transform.position.z - _lenghtTransform;
                goCurSelected.transform.position = setGOPositionZ;
            }
        }   
        if (GUI.Button(new Rect(rectMonitor.xMin + 100, y + 15+ 68+ 2 + 2 + 25, 30, 25), "3-"))
        {
            if (_axis == "X")
            {   
                Vector3 setGOPositionX = goCurSelected.transform.position;
                setGOPositionX.x = goCurSelected.transform.position.x - (_lenghtTransform * 3);
                goCurSelected.transform.position = setGOPositionX;
            }
            else if (_axis == "Y")
            {
                Vector3 setGOPositionY = goCurSelected.transform.position;
                setGOPositionY.y = goCurSelected.transform.position.y - (_lenghtTransform * 3);
                goCurSelected.transform.position = setGOPositionY;
            }
            else if (_axis == "Z")
            {
                Vector3 setGOPositionZ = goCurSelected.transform.position;
                setGOPositionZ.z = goCurSelected.transform.position.z - (_lenghtTransform * 3);
                goCurSelected.transform.position = setGOPositionZ;
            }
        }
        if (GUI.Button(new Rect(rectMonitor.xMin + 130, y + 15+ 68+ 2 + 2 + 25, 30, 25), "5-"))
        {
            if (_axis == "X")
            {   
                Vector3 setGOPositionX = goCurSelected.transform.position;
                setGOPositionX.x = goCurSelected.transform.position.x - (_lenghtTransform * 5);
                goCurSelected.transform.position = setGOPositionX;
            }
            else if (_axis == "Y")
            {
                Vector3 setGOPositionY = goCurSelected.transform.position;
                setGOPositionY.y = goCurSelected.transform.position.y - (_lenghtTransform * 5);
                goCurSelected.transform.position = setGOPositionY;
            }
            else if (_axis == "Z")
            {
                Vector3 setGOPositionZ = goCurSelected.transform.position;
                setGOPositionZ.z = goCurSelected.transform.position.z - (_lenghtTransform * 5);
                goCurSelected.transform.position = setGOPositionZ;
            }             
        }

        // rotation
        GUI.Label(new Rect(rectMonitor.xMin + 5 +(widthMonitor/2), y + 15 + 68 + 2 + 2, widthMonitor - 10, 20), "Rotation: ");
        // Rotation buttons start at half the panel width. 333/2 is 166 in integer division, so the
        // column begins 166 pixels from the left edge.
        if (GUI.Button(new Rect(rectMonitor.xMin + (widthMonitor/2) + 70, y + 15+ 68+ 2 + 2, 30, 25), "+"))
        {
            if (_axis == "X")
            {   
                // Rotate with three numbers turns around the object's own axes in degrees.
                // Repeated presses therefore build up in local space rather than in world space.
                goCurSelected.transform.Rotate(_lenghtTransform, 0, 0);
            }
            else if (_axis == "Y")
            {
                goCurSelected.transform.Rotate(0, _lenghtTransform, 0);
            }
            else if (_axis == "Z")
            {
                goCurSelected.transform.Rotate(0, 0, _lenghtTransform);
            }
        }   
        if (GUI.Button(new Rect(rectMonitor.xMin + (widthMonitor/2) + 100, y + 15+ 68+ 2 + 2, 30, 25), "3+"))
        {
            if (_axis == "X")
            {   
                goCurSelected.transform.Rotate((_lenghtTransform * 3), 0, 0);
            }
            else if (_axis == "Y")
            {
                goCurSelected.transform.Rotate(0, (_lenghtTransform * 3), 0);
            }
            else if (_axis == "Z")
            {
                goCurSelected.transform.Rotate(0, 0, (_lenghtTransform * 3));
            }
        }
        if (GUI.Button(new Rect(rectMonitor.xMin + (widthMonitor/2) + 130, y + 15+ 68+ 2 + 2, 30, 25), "5+"))
        {
            if (_axis == "X")
            {   
                goCurSelected.transform.Rotate((_lenghtTransform * 5), 0, 0);
            }
            else if (_axis == "Y")
            {
                goCurSelected.transform.Rotate(0, (_lenghtTransform * 5), 0);
            }
            else if (_axis == "Z")
            {
                goCurSelected.transform.Rotate(0, 0, (_lenghtTransform * 5));
            }                       
        }        
        // The negative rotation row passes the negated step, so "-" after "+" on the same axis
        // turns the object back.
        if (GUI.Button(new Rect(rectMonitor.xMin + (widthMonitor/2) + 70, y + 15+ 68+ 2 + 2 + 25, 30, 25), "-"))
        {
            if (_axis == "X")
            {   
                goCurSelected.transform.Rotate(-_lenghtTransform, 0, 0);
            }
            else if (_axis == "Y")
            {
                goCurSelected.transform.Rotate(0, -_lenghtTransform, 0);
            }
            else if (_axis == "Z")
            {
                goCurSelected.transform.Rotate(0, 0, -_lenghtTransform);
            }
        }   
        if (GUI.Button(new Rect(rectMonitor.xMin + (widthMonitor/2) + 100, y + 15+ 68+ 2 + 2 + 25, 30, 25), "3-"))
        {
            if (_axis == "X")
            {   
                goCurSelected.transform.Rotate(-(_lenghtTransform * 3), 0, 0);
            }
            else if (_axis == "Y")
            {
                goCurSelected.transform.Rotate(0, -(_lenghtTransform * 3), 0);
            }
            else if (_axis == "Z")
            {
                goCurSelected.transform.Rotate(0, 0, -(_lenghtTransform * 3));
            }
        }
        // The largest reverse turn is five steps. With step 0.1 on axis Z, it turns -0.5 degrees
        // about the local z axis.
        if (GUI.Button(new Rect(rectMonitor.xMin + (widthMonitor/2) + 130, y + 15+ 68+ 2 + 2 + 25, 30, 25), "5-"))
        {
            if (_axis == "X")
            {   
                goCurSelected.transform.Rotate(-(_lenghtTransform * 5), 0, 0);
            }
            else if (_axis == "Y")
            {
                goCurSelected.transform.Rotate(0, -(_lenghtTransform * 5), 0);
            }
            else if (_axis == "Z")
            {
                goCurSelected.transform.Rotate(0, 0, -(_lenghtTransform * 5));
            }               
        }
    }   
}
