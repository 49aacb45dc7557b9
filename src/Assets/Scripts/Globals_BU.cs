/// <summary>
/// Keeps the static state for an in-scene editor and a physics controller. It covers up to 21
/// tagged scene objects (slots Obj00–Obj20), three handle objects for moving, rotating and scaling,
/// and one marker object. Start finds everything by tag and records a transform snapshot. After
/// that, external code calls OnPOSTMouseDown and OnPOSTMouseUp, which set the selected ID and the
/// drag flags; Update reads them every frame and calls TransformMove, TransformRotate or
/// TransformScale on the selected object. With edit mode off, Update pulls the objects down with
/// extra velocity instead, and SetActivityObjects switches between the two modes. A marker sequence
/// started by PlayAniEditables and stepped by OnAniEditablesObjSubCount walks the marker across the
/// objects that are present. Every field except the tuning numbers is static, so all instances and
/// callers share one state.
/// </summary>
[System.Serializable]
public class Globals_BU : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Object slots filled by tag in Start. IDs 1–20 map to Obj01–Obj20 through GetGameObjectByID
	/// and OnPOSTMouseDown. Obj00 has no ID, so it can never be selected or edited, but it still
	/// takes part in gravity, activation and the snapshots.
	/// </summary>
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj00;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj01;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj02;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj03;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj04;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj05;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj06;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj07;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj08;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj09;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj10;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj11;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj12;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj13;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj14;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj15;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj16;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj17;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj18;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj19;
	[System.NonSerialized]
	public static UnityEngine.GameObject Obj20;
	/// <summary>
	/// Selected object ID. It is 1–20 while an object is selected, 0 after a press with code -1,
	/// and -1 after noSelection. Update only transforms anything while it is greater than 0.
	/// </summary>
	[System.NonSerialized]
	public static int curSelectedObjID;
	/// <summary>
	/// True while objects are being placed by the user and false while physics runs.
	/// SetActivityObject writes it as the inverse of its setting, and noSelection forces it to
	/// false.
	/// </summary>
	[System.NonSerialized]
	public static bool isEditMode = true;
	/// <summary>
	/// Drag flags set by OnPOSTMouseDown for the handle that was pressed (codes -2, -3, -4). Each
	/// press sets at most one of them and clears the other two. OnPOSTMouseUp clears all three only
	/// when it gets an ID of 0 or less.
	/// </summary>
	[System.NonSerialized]
	public static bool isEditMoveDown;
	[System.NonSerialized]
	public static bool isEditRotateDown;
	[System.NonSerialized]
	public static bool isEditScaleDown;
	[System.NonSerialized]
	public static bool enableSelectMove = false;
	/// <summary>
	/// Which handles the current selection allows. They are copied from the OnPOSTMouseDown
	/// arguments before dispatch. Update hides a handle whose flag is false, and the transform for
	/// that handle does not run.
	/// </summary>
	[System.NonSerialized]
	public static bool enableEditMove = false;
	[System.NonSerialized]
	public static bool enableEditRotate = false;
	[System.NonSerialized]
	public static bool enableEditScale = false;
	/// <summary>
	/// Set on a press with code -1 and cleared on mouse-up, on selecting an object and in
	/// noSelection. No code in this class reads it.
	/// </summary>
	[System.NonSerialized]
	public static bool isMouseUserPerspective;
	/// <summary>
	/// Mouse position at the last press, or at the last transformed frame. Each Transform method
	/// replaces it with the current position after reading it, so each offset is the movement since
	/// the previous frame rather than since the press.
	/// </summary>
	[System.NonSerialized]
	public static float lastMouseDownX = 0;
	[System.NonSerialized]
	public static float lastMouseDownY = 0;
	/// <summary>
	/// Written only on a press with code -1, with the real time since startup.
	/// </summary>
	[System.NonSerialized]
	public static float lastMouseDownTime = 0;
	/// <summary>
	/// Handle objects found by tag in Start. TransformScale, TransformMove, TransformRotate,
	/// SetActivityObject and SetEditMode use them without a null check, so those paths expect all
	/// three tags to exist in the scene.
	/// </summary>
	[System.NonSerialized]
	public static UnityEngine.GameObject ObjEditMover;
	[System.NonSerialized]
	public static UnityEngine.GameObject ObjEditRotator;
	[System.NonSerialized]
	public static UnityEngine.GameObject ObjEditScalor;
	/// <summary>
	/// Marker object. Start pushes it 10 units along z, PlayAniEditables brings it back by
	/// subtracting 10, and StopAniEditables pushes it away again. Between those calls Update moves
	/// it onto each object in turn.
	/// </summary>
	[System.NonSerialized]
	public static UnityEngine.GameObject ObjEditable;
	/// <summary>
	/// Gate checked first in all three Transform methods. DisableTransform and EnableTransform
	/// switch it, and while it is false a drag changes nothing.
	/// </summary>
	[System.NonSerialized]
	private static bool enableTransform = true;
	/// <summary>
	/// Mouse pixels per world unit for TransformMove; the offsets are divided by it. A 25-pixel
	/// drag with the value 10 moves the object 2.5 units.
	/// </summary>
	public float factorUserMove = 10;
	public float factorUserRotate = 10;
	/// <summary>
	/// Multiplier for horizontal mouse travel in TransformScale. Moving right shrinks the object
	/// and moving left grows it.
	/// </summary>
	public float factorUserScale = 10;
	/// <summary>
	/// Clamp for the per-frame offset that TransformRotate adds to the quaternion z component.
	/// </summary>
	public float factorUserRotateAngle = 0.005f;
	/// <summary>
	/// Limits for the x scale in TransformScale. The maximum is applied first and the minimum
	/// second, so if MinScaleUserObject were ever above MaxScaleUserObject the minimum would win.
	/// </summary>
	public float MaxScaleUserObject = 25;
	public float MinScaleUserObject = 3;
	[System.NonSerialized]
	public static float factorVelocity = 30;
	[System.NonSerialized]
	public static UnityEngine.GameObject goErrorCollision;
	[System.NonSerialized]
	public static bool isSequenceFinishLevel = false;
	
	// SAVING
	
	[System.NonSerialized]
	private static TransformStorage transformStorageObj00;
	/// <summary>
	/// Transform snapshots, one for each object slot and each handle.
	/// SaveCurrentTransformationOfObjects writes them and LoadSavedTransformationOfObjects restores
	/// them, with a snapshot for each object that is not null.
	/// </summary>
	[System.NonSerialized]
	private static TransformStorage transformStorageObj01;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj02;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj03;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj04;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj05;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj06;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj07;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj08;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj09;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj10;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj11;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj12;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj13;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj14;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj15;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj16;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj17;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj18;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj19;
	[System.NonSerialized]
	private static TransformStorage transformStorageObj20;
	[System.NonSerialized]
	private static TransformStorage transformStorageObjEditMover;
	[System.NonSerialized]
	private static TransformStorage transformStorageObjEditRotator;
	[System.NonSerialized]
	private static TransformStorage transformStorageObjEditScalor;
	
	/// <summary>
	/// True while the marker sequence runs. PlayAniEditables will not restart it, and
	/// OnPOSTMouseDown ignores all presses while it is set.
	/// </summary>
	[System.NonSerialized]
	public static bool isAnimEditablesCurRunning = false;
	/// <summary>
	/// Object ID the marker sequence is on. It starts at 1 and moves forward through
	/// _GetNextValidObjID or _checkExternEditables. Once it passes 20 the sequence stops.
	/// </summary>
	[System.NonSerialized]
	public static int nAnimEditablesObjID = 1;
	/// <summary>
	/// Alternates between 1 and 2 in OnAniEditablesObjSubCount. Update only moves the marker while
	/// it is 1, and the object ID only advances when it wraps from 2 back to 1.
	/// </summary>
	[System.NonSerialized]
	public static int nAnimEditablesObjIDSubCount = 1;
	[System.NonSerialized]
	public static bool enableLevelForEditInPlayMode = false;
	/// <summary>
	/// Limit for the quaternion z component that TransformRotate writes. It is applied to the total
	/// z value after the offset is added, not to the change in one frame.
	/// </summary>
	public float RotationMaxPerFrame = 0.79f;

	public virtual void  Awake () {
}

// Use this for initialization
	public virtual void  Start () {
		// Zero the velocities of each handle that was found, so the handles start at rest no
		// matter what state the scene saved.
		ObjEditMover = UnityEngine.GameObject.FindGameObjectWithTag("ObjEditMove");
		if(ObjEditMover){
		ObjEditMover.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
		ObjEditMover.rigidbody.velocity = UnityEngine.Vector3.zero;
}
		ObjEditRotator = UnityEngine.GameObject.FindGameObjectWithTag("ObjEditRotate");
		if(ObjEditRotator){
		ObjEditRotator.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
		ObjEditRotator.rigidbody.velocity = UnityEngine.Vector3.zero;
}
		ObjEditScalor = UnityEngine.GameObject.FindGameObjectWithTag("ObjEditScale");
		if(ObjEditScalor){
		ObjEditScalor.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
		ObjEditScalor.rigidbody.velocity = UnityEngine.Vector3.zero;
}
		// Push the marker 10 units along z until PlayAniEditables brings it back. The +10 here
		// matches the -10 there.
		ObjEditable = UnityEngine.GameObject.FindGameObjectWithTag("ObjEditable");
		if(ObjEditable){
		UnityEngine.Vector3 temp_Vector3_1 = ObjEditable.transform.position;
		temp_Vector3_1.z = ObjEditable.transform.position.z + 10;
		ObjEditable.transform.position = temp_Vector3_1;
}
		// A tag missing from the scene leaves its slot null. Update, the save and load methods and
		// the ID-based helpers skip null slots.
		Obj00 = UnityEngine.GameObject.FindGameObjectWithTag("Obj00");
		Obj01 = UnityEngine.GameObject.FindGameObjectWithTag("Obj01");
		Obj02 = UnityEngine.GameObject.FindGameObjectWithTag("Obj02");
		Obj03 = UnityEngine.GameObject.FindGameObjectWithTag("Obj03");
		Obj04 = UnityEngine.GameObject.FindGameObjectWithTag("Obj04");
		Obj05 = UnityEngine.GameObject.FindGameObjectWithTag("Obj05");
		Obj06 = UnityEngine.GameObject.FindGameObjectWithTag("Obj06");
		Obj07 = UnityEngine.GameObject.FindGameObjectWithTag("Obj07");
		Obj08 = UnityEngine.GameObject.FindGameObjectWithTag("Obj08");
		Obj09 = UnityEngine.GameObject.FindGameObjectWithTag("Obj09");
		Obj10 = UnityEngine.GameObject.FindGameObjectWithTag("Obj10");
		Obj11 = UnityEngine.GameObject.FindGameObjectWithTag("Obj11");
		Obj12 = UnityEngine.GameObject.FindGameObjectWithTag("Obj12");
		Obj13 = UnityEngine.GameObject.FindGameObjectWithTag("Obj13");
		Obj14 = UnityEngine.GameObject.FindGameObjectWithTag("Obj14");
		Obj15 = UnityEngine.GameObject.FindGameObjectWithTag("Obj15");
		Obj16 = UnityEngine.GameObject.FindGameObjectWithTag("Obj16");
		Obj17 = UnityEngine.GameObject.FindGameObjectWithTag("Obj17");
		Obj18 = UnityEngine.GameObject.FindGameObjectWithTag("Obj18");
		Obj19 = UnityEngine.GameObject.FindGameObjectWithTag("Obj19");
		Obj20 = UnityEngine.GameObject.FindGameObjectWithTag("Obj20");
		// Take the first snapshot only after every slot and handle is looked up; an earlier call
		// would store nothing for slots that are still null.
		SaveCurrentTransformationOfObjects();
	}

// Update is called once per frame
	public virtual void  Update () {

		// Only one transform runs per frame, in the priority move, rotate, scale. Each one also
		// requires its enable flag, so a drag flag with its handle disabled does nothing.
		if(isEditMode && curSelectedObjID > 0){
			// Park any handle that the current selection does not allow. This repeats every frame
			// while an object is selected.
			if(!enableEditScale)hideScalor();
			if(!enableEditMove)hideMover();
			if(!enableEditRotate)hideRotator();
			
			if(isEditMoveDown && enableEditMove){
				TransformMove();
			}else if(isEditRotateDown && enableEditRotate){
				TransformRotate();
			}else if(isEditScaleDown && enableEditScale){
				TransformScale();
			}
		}
		
		// Physics mode: each slot gets extra downward velocity. The else branch below runs the
		// marker sequence only in edit mode, because it is attached to this if.
		if(!isEditMode){
			bool isGravity;isGravity=true;
			// Obj00 skips _checkGravity and always gets the extra pull while it has a rigidbody.
			if(Obj00 && Obj00.transform.rigidbody){
				UnityEngine.Vector3 temp_Vector3_3 = Obj00.transform.rigidbody.velocity;
				temp_Vector3_3.y = Obj00.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj00.transform.rigidbody.velocity = temp_Vector3_3;
			}
			// Each other slot gets the pull only when _checkGravity allows it, meaning it has no
			// Gravity component or that component reports true.
			isGravity = _checkGravity(Obj01);
			if(Obj01 && Obj01.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_5 = Obj01.transform.rigidbody.velocity;
				temp_Vector3_5.y = Obj01.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj01.transform.rigidbody.velocity = temp_Vector3_5;
}
}
			isGravity = _checkGravity(Obj02);
			if(Obj02 && Obj02.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_7 = Obj02.transform.rigidbody.velocity;
				temp_Vector3_7.y = Obj02.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj02.transform.rigidbody.velocity = temp_Vector3_7;
}
}
			isGravity = _checkGravity(Obj03);
			if(Obj03 && Obj03.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_9 = Obj03.transform.rigidbody.velocity;
				temp_Vector3_9.y = Obj03.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj03.transform.rigidbody.velocity = temp_Vector3_9;
}
}
			isGravity = _checkGravity(Obj04);
			if(Obj04 && Obj04.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_11 = Obj04.transform.rigidbody.velocity;
				temp_Vector3_11.y = Obj04.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj04.transform.rigidbody.velocity = temp_Vector3_11;
}
}
			isGravity = _checkGravity(Obj05);
			if(Obj05 && Obj05.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_13 = Obj05.transform.rigidbody.velocity;
				temp_Vector3_13.y = Obj05.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj05.transform.rigidbody.velocity = temp_Vector3_13;
}
}
			isGravity = _checkGravity(Obj06);
			if(Obj06 && Obj06.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_15 = Obj06.transform.rigidbody.velocity;
				temp_Vector3_15.y = Obj06.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj06.transform.rigidbody.velocity = temp_Vector3_15;
}
}
			isGravity = _checkGravity(Obj07);
			if(Obj07 && Obj07.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_17 = Obj07.transform.rigidbody.velocity;
				temp_Vector3_17.y = Obj07.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj07.transform.rigidbody.velocity = temp_Vector3_17;
}
}
			isGravity = _checkGravity(Obj08);
			if(Obj08 && Obj08.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_19 = Obj08.transform.rigidbody.velocity;
				temp_Vector3_19.y = Obj08.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj08.transform.rigidbody.velocity = temp_Vector3_19;
}
}
			isGravity = _checkGravity(Obj09);
			if(Obj09 && Obj09.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_21 = Obj09.transform.rigidbody.velocity;
				temp_Vector3_21.y = Obj09.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj09.transform.rigidbody.velocity = temp_Vector3_21;
}
}
			isGravity = _checkGravity(Obj10);
			if(Obj10 && Obj10.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_23 = Obj10.transform.rigidbody.velocity;
				temp_Vector3_23.y = Obj10.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj10.transform.rigidbody.velocity = temp_Vector3_23;
}
}
			isGravity = _checkGravity(Obj11);
			if(Obj11 && Obj11.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_25 = Obj11.transform.rigidbody.velocity;
				temp_Vector3_25.y = Obj11.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj11.transform.rigidbody.velocity = temp_Vector3_25;
}
}
			isGravity = _checkGravity(Obj12);
			if(Obj12 && Obj12.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_27 = Obj12.transform.rigidbody.velocity;
				temp_Vector3_27.y = Obj12.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj12.transform.rigidbody.velocity = temp_Vector3_27;
}
}
			isGravity = _checkGravity(Obj13);
			if(Obj13 && Obj13.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_29 = Obj13.transform.rigidbody.velocity;
				temp_Vector3_29.y = Obj13.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj13.transform.rigidbody.velocity = temp_Vector3_29;
}
}
			isGravity = _checkGravity(Obj14);
			if(Obj14 && Obj14.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_31 = Obj14.transform.rigidbody.velocity;
				temp_Vector3_31.y = Obj14.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj14.transform.rigidbody.velocity = temp_Vector3_31;
}
}
			isGravity = _checkGravity(Obj15);
			if(Obj15 && Obj15.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_33 = Obj15.transform.rigidbody.velocity;
				temp_Vector3_33.y = Obj15.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj15.transform.rigidbody.velocity = temp_Vector3_33;
}
}
			isGravity = _checkGravity(Obj16);
			if(Obj16 && Obj16.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_35 = Obj16.transform.rigidbody.velocity;
				temp_Vector3_35.y = Obj16.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj16.transform.rigidbody.velocity = temp_Vector3_35;
}
}
			isGravity = _checkGravity(Obj17);
			if(Obj17 && Obj17.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_37 = Obj17.transform.rigidbody.velocity;
				temp_Vector3_37.y = Obj17.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj17.transform.rigidbody.velocity = temp_Vector3_37;
}
}
			isGravity = _checkGravity(Obj18);
			if(Obj18 && Obj18.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_39 = Obj18.transform.rigidbody.velocity;
				temp_Vector3_39.y = Obj18.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj18.transform.rigidbody.velocity = temp_Vector3_39;
}
}
			isGravity = _checkGravity(Obj19);
			if(Obj19 && Obj19.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_41 = Obj19.transform.rigidbody.velocity;
				temp_Vector3_41.y = Obj19.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj19.transform.rigidbody.velocity = temp_Vector3_41;
}
}
			isGravity = _checkGravity(Obj20);
			if(Obj20 && Obj20.transform.rigidbody){
				if(isGravity){
				UnityEngine.Vector3 temp_Vector3_43 = Obj20.transform.rigidbody.velocity;
				temp_Vector3_43.y = Obj20.transform.rigidbody.velocity.y - factorVelocity * UnityEngine.Time.deltaTime;
				Obj20.transform.rigidbody.velocity = temp_Vector3_43;
}
}
		} else if (isAnimEditablesCurRunning && nAnimEditablesObjIDSubCount == 1) {
			// On the frames where the sub-count is 1, put the marker on the object with the
			// current ID. If that slot is null nothing is called, and the ID only changes through
			// OnAniEditablesObjSubCount.
			if (nAnimEditablesObjID == 1 && Obj01) { _checkExternEditables(Obj01);} else if (nAnimEditablesObjID == 2 && Obj02) { _checkExternEditables(Obj02);} else if (nAnimEditablesObjID == 3 && Obj03) { _checkExternEditables(Obj03);} else if (nAnimEditablesObjID == 4 && Obj04) { _checkExternEditables(Obj04);} else if (nAnimEditablesObjID == 5 && Obj05) { _checkExternEditables(Obj05);} else if (nAnimEditablesObjID == 6 && Obj06) { _checkExternEditables(Obj06);} else if (nAnimEditablesObjID == 7 && Obj07) { _checkExternEditables(Obj07);} else if (nAnimEditablesObjID == 8 && Obj08) { _checkExternEditables(Obj08);} else if (nAnimEditablesObjID == 9 && Obj09) { _checkExternEditables(Obj09);} else if (nAnimEditablesObjID == 10 && Obj10) { _checkExternEditables(Obj10);} else if (nAnimEditablesObjID == 11 && Obj11) { _checkExternEditables(Obj11);} else if (nAnimEditablesObjID == 12 && Obj12) { _checkExternEditables(Obj12);} else if (nAnimEditablesObjID == 13 && Obj13) { _checkExternEditables(Obj13);} else if (nAnimEditablesObjID == 14 && Obj14) { _checkExternEditables(Obj14);} else if (nAnimEditablesObjID == 15 && Obj15) { _checkExternEditables(Obj15);} else if (nAnimEditablesObjID == 16 && Obj16) { _checkExternEditables(Obj16);} else if (nAnimEditablesObjID == 17 && Obj17) { _checkExternEditables(Obj17);} else if (nAnimEditablesObjID == 18 && Obj18) { _checkExternEditables(Obj18);} else if (nAnimEditablesObjID == 19 && Obj19) { _checkExternEditables(Obj19);} else if (nAnimEditablesObjID == 20 && Obj20) { _checkExternEditables(Obj20);}
		}
}

	/// <summary>
	/// Scales only along x. The x scale changes by minus the horizontal mouse delta times
	/// factorUserScale and is then clamped. For example, scale 10 with the mouse 1 pixel to the
	/// right gives 10 - 10 = 0, which is clamped up to MinScaleUserObject (3).
	/// </summary>
	public virtual void  TransformScale () {
		if(!enableTransform)return;
		
		float offsetX = UnityEngine.Input.mousePosition.x - lastMouseDownX;
		lastMouseDownX = UnityEngine.Input.mousePosition.x;
		UnityEngine.GameObject objSelected = GetGameObjectByID(curSelectedObjID);
		if(objSelected != null){
			UnityEngine.Vector3 temp_Vector3_1 = objSelected.transform.localScale;
			temp_Vector3_1.x = objSelected.transform.localScale.x + -offsetX * factorUserScale;
			objSelected.transform.localScale = temp_Vector3_1;
			if(objSelected.transform.localScale.x > MaxScaleUserObject){
				UnityEngine.Vector3 temp_Vector3_3 = objSelected.transform.localScale;
				temp_Vector3_3.x = MaxScaleUserObject;
				objSelected.transform.localScale = temp_Vector3_3;
			}
			if(objSelected.transform.localScale.x < MinScaleUserObject){
				UnityEngine.Vector3 temp_Vector3_5 = objSelected.transform.localScale;
				temp_Vector3_5.x = MinScaleUserObject;
				objSelected.transform.localScale = temp_Vector3_5;
			}
			// Zero the motion of the object and of all three handles so that physics does not
			// drift them away from the edited pose. Then take a new snapshot with the edit
			// included.
			objSelected.transform.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			objSelected.transform.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditMover.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditMover.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditRotator.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditRotator.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditScalor.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditScalor.rigidbody.velocity = UnityEngine.Vector3.zero;
			SaveCurrentTransformationOfObjects();
		}
	}

	/// <summary>
	/// Moves the selected object in x and y by the mouse delta divided by factorUserMove. z is left
	/// alone, so the object stays on its plane.
	/// </summary>
	public virtual void  TransformMove () {
		if(!enableTransform)return;
		
		float offsetX = UnityEngine.Input.mousePosition.x - lastMouseDownX;
		float offsetY = UnityEngine.Input.mousePosition.y - lastMouseDownY;
		lastMouseDownX = UnityEngine.Input.mousePosition.x;
		lastMouseDownY = UnityEngine.Input.mousePosition.y;
		offsetX /= factorUserMove;
		offsetY /= factorUserMove;
		
		UnityEngine.GameObject objSelected = GetGameObjectByID(curSelectedObjID);
		if(objSelected != null){
			UnityEngine.Vector3 temp_Vector3_1 = objSelected.transform.position;
			temp_Vector3_1.x = objSelected.transform.position.x + offsetX;
			objSelected.transform.position = temp_Vector3_1;
			UnityEngine.Vector3 temp_Vector3_3 = objSelected.transform.position;
			temp_Vector3_3.y = objSelected.transform.position.y + offsetY;
			objSelected.transform.position = temp_Vector3_3;
			// If the object carries HoldPositionExtended, its hold values are updated to the new x
			// and y. This keeps that component from pulling the object back to its old spot.
			HoldPositionExtended holdPositionExtended = (objSelected.GetComponent("HoldPositionExtended") as HoldPositionExtended);
			if(holdPositionExtended){
				holdPositionExtended.hold_position_x_val = objSelected.transform.position.x;
				holdPositionExtended.hold_position_y_val = objSelected.transform.position.y;
			}
			// Every handle follows the object in x and y, including the ones that are hidden. Each
			// handle keeps its own z, such as the -3.5 offset that ShowSetEdit* applied.
			UnityEngine.Vector3 temp_Vector3_5 = ObjEditMover.transform.position;
			temp_Vector3_5.x = objSelected.transform.position.x;
			ObjEditMover.transform.position = temp_Vector3_5;
			UnityEngine.Vector3 temp_Vector3_7 = ObjEditRotator.transform.position;
			temp_Vector3_7.x = objSelected.transform.position.x;
			ObjEditRotator.transform.position = temp_Vector3_7;
			UnityEngine.Vector3 temp_Vector3_9 = ObjEditScalor.transform.position;
			temp_Vector3_9.x = objSelected.transform.position.x;
			ObjEditScalor.transform.position = temp_Vector3_9;
			UnityEngine.Vector3 temp_Vector3_11 = ObjEditMover.transform.position;
			temp_Vector3_11.y = objSelected.transform.position.y;
			ObjEditMover.transform.position = temp_Vector3_11;
			UnityEngine.Vector3 temp_Vector3_13 = ObjEditRotator.transform.position;
			temp_Vector3_13.y = objSelected.transform.position.y;
			ObjEditRotator.transform.position = temp_Vector3_13;
			UnityEngine.Vector3 temp_Vector3_15 = ObjEditScalor.transform.position;
			temp_Vector3_15.y = objSelected.transform.position.y;
			ObjEditScalor.transform.position = temp_Vector3_15;
			objSelected.transform.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			objSelected.transform.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditMover.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditMover.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditRotator.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditRotator.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditScalor.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditScalor.rigidbody.velocity = UnityEngine.Vector3.zero;
			SaveCurrentTransformationOfObjects();
		}
	}

	/// <summary>
	/// Rotates by adding the clamped vertical mouse delta straight to the quaternion z component,
	/// not to an angle. With factorUserRotateAngle 0.005, a 40-pixel upward drag adds only 0.005 in
	/// that frame.
	/// </summary>
	public virtual void  TransformRotate () {
		if(!enableTransform)return;
		
		float offsetY = UnityEngine.Input.mousePosition.y - lastMouseDownY;
		lastMouseDownY = UnityEngine.Input.mousePosition.y;
		if(offsetY > factorUserRotateAngle){
			offsetY = factorUserRotateAngle;
		}
		if(offsetY < -factorUserRotateAngle){
			offsetY = -factorUserRotateAngle;
		}
		UnityEngine.GameObject objSelected = GetGameObjectByID(curSelectedObjID);
		if(objSelected != null){
			UnityEngine.Quaternion temp_Quaternion_1 = objSelected.transform.rotation;
			temp_Quaternion_1.z = objSelected.transform.rotation.z + offsetY;
			objSelected.transform.rotation = temp_Quaternion_1;
			if(objSelected.transform.rotation.z > RotationMaxPerFrame){
				UnityEngine.Quaternion temp_Quaternion_3 = objSelected.transform.rotation;
				temp_Quaternion_3.z = RotationMaxPerFrame;
				objSelected.transform.rotation = temp_Quaternion_3;
			}
			if(objSelected.transform.rotation.z < -RotationMaxPerFrame){
				UnityEngine.Quaternion temp_Quaternion_5 = objSelected.transform.rotation;
				temp_Quaternion_5.z = -RotationMaxPerFrame;
				objSelected.transform.rotation = temp_Quaternion_5;
			}
			// The rotation and scale handles copy the object's z component. The move handle is not
			// rotated.
			UnityEngine.Quaternion temp_Quaternion_7 = ObjEditRotator.transform.rotation;
			temp_Quaternion_7.z = objSelected.transform.rotation.z;
			ObjEditRotator.transform.rotation = temp_Quaternion_7;
			UnityEngine.Quaternion temp_Quaternion_9 = ObjEditScalor.transform.rotation;
			temp_Quaternion_9.z = objSelected.transform.rotation.z;
			ObjEditScalor.transform.rotation = temp_Quaternion_9;
			// Passes the new z component to CheckRotationExtra, if the object has one.
			CheckRotationExtra checkRotationExtra = (objSelected.GetComponent("CheckRotationExtra") as CheckRotationExtra);
			if(checkRotationExtra)checkRotationExtra.rotation_z_cur_val = objSelected.transform.rotation.z;
			
			objSelected.transform.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			objSelected.transform.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditMover.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditMover.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditRotator.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditRotator.rigidbody.velocity = UnityEngine.Vector3.zero;
			ObjEditScalor.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
			ObjEditScalor.rigidbody.velocity = UnityEngine.Vector3.zero;
			SaveCurrentTransformationOfObjects();
		}
	}

	/// <summary>
	/// Maps a selection ID to its slot. IDs 1–20 return Obj01–Obj20, and 0 or any other value
	/// returns null. The Transform methods rely on that null to do nothing when the ID is invalid.
	/// </summary>
	public virtual UnityEngine.GameObject GetGameObjectByID (int objID) {{
				int switchValue = objID;
				if(switchValue == 0 ){
					return null;}else  if(switchValue == 1 ){
					return Obj01;}else  if(switchValue == 2 ){
					return Obj02;}else  if(switchValue == 3 ){
					return Obj03;}else  if(switchValue == 4 ){
					return Obj04;}else  if(switchValue == 5 ){
					return Obj05;}else  if(switchValue == 6 ){
					return Obj06;}else  if(switchValue == 7 ){
					return Obj07;}else  if(switchValue == 8 ){
					return Obj08;}else  if(switchValue == 9 ){
					return Obj09;}else  if(switchValue == 10 ){
					return Obj10;}else  if(switchValue == 11 ){
					return Obj11;}else  if(switchValue == 12 ){
					return Obj12;}else  if(switchValue == 13 ){
					return Obj13;}else  if(switchValue == 14 ){
					return Obj14;}else  if(switchValue == 15 ){
					return Obj15;}else  if(switchValue == 16 ){
					return Obj16;}else  if(switchValue == 17 ){
					return Obj17;}else  if(switchValue == 18 ){
					return Obj18;}else  if(switchValue == 19 ){
					return Obj19;}else  if(switchValue == 20 ){
					return Obj20;}
				return null;
			}}

	/// <summary>
	/// Prints a fixed message and changes no state.
	/// </summary>
	public static void  TestCom () {
		UnityEngine.MonoBehaviour.print("TestCom(): Funktion Globals.TestCom() funktioniert!");
	}

	/// <summary>
	/// Records the current transform of each handle and object slot that is not null. The Transform
	/// methods call it after every edited frame, so the snapshot always holds the latest placed
	/// pose.
	/// </summary>
	public static void  SaveCurrentTransformationOfObjects () {
		if(ObjEditMover != null)transformStorageObjEditMover.StoreFromGameObject(ObjEditMover);
		if(ObjEditRotator != null)transformStorageObjEditRotator.StoreFromGameObject(ObjEditRotator);
		if(ObjEditScalor != null)transformStorageObjEditScalor.StoreFromGameObject(ObjEditScalor);
		if(Obj00 != null)transformStorageObj00.StoreFromGameObject(Obj00);
		if(Obj01 != null)transformStorageObj01.StoreFromGameObject(Obj01);
		if(Obj02 != null)transformStorageObj02.StoreFromGameObject(Obj02);
		if(Obj03 != null)transformStorageObj03.StoreFromGameObject(Obj03);
		if(Obj04 != null)transformStorageObj04.StoreFromGameObject(Obj04);
		if(Obj05 != null)transformStorageObj05.StoreFromGameObject(Obj05);
		if(Obj06 != null)transformStorageObj06.StoreFromGameObject(Obj06);
		if(Obj07 != null)transformStorageObj07.StoreFromGameObject(Obj07);
		if(Obj08 != null)transformStorageObj08.StoreFromGameObject(Obj08);
		if(Obj09 != null)transformStorageObj09.StoreFromGameObject(Obj09);
		if(Obj10 != null)transformStorageObj10.StoreFromGameObject(Obj10);
		if(Obj11 != null)transformStorageObj11.StoreFromGameObject(Obj11);
		if(Obj12 != null)transformStorageObj12.StoreFromGameObject(Obj12);
		if(Obj13 != null)transformStorageObj13.StoreFromGameObject(Obj13);
		if(Obj14 != null)transformStorageObj14.StoreFromGameObject(Obj14);
		if(Obj15 != null)transformStorageObj15.StoreFromGameObject(Obj15);
		if(Obj16 != null)transformStorageObj16.StoreFromGameObject(Obj16);
		if(Obj17 != null)transformStorageObj17.StoreFromGameObject(Obj17);
		if(Obj18 != null)transformStorageObj18.StoreFromGameObject(Obj18);
		if(Obj19 != null)transformStorageObj19.StoreFromGameObject(Obj19);
		if(Obj20 != null)transformStorageObj20.StoreFromGameObject(Obj20);
	}

	/// <summary>
	/// Restores the snapshot to each handle and object that is not null, for example to reset the
	/// scene to the placed layout after physics has run.
	/// </summary>
	public static void  LoadSavedTransformationOfObjects () {
		if(ObjEditMover != null)transformStorageObjEditMover.CopyStorageToGameObject(ObjEditMover);
		if(ObjEditRotator != null)transformStorageObjEditRotator.CopyStorageToGameObject(ObjEditRotator);
		if(ObjEditScalor != null)transformStorageObjEditScalor.CopyStorageToGameObject(ObjEditScalor);
		if(Obj00 != null)transformStorageObj00.CopyStorageToGameObject(Obj00);
		if(Obj01 != null)transformStorageObj01.CopyStorageToGameObject(Obj01);
		if(Obj02 != null)transformStorageObj02.CopyStorageToGameObject(Obj02);
		if(Obj03 != null)transformStorageObj03.CopyStorageToGameObject(Obj03);
		if(Obj04 != null)transformStorageObj04.CopyStorageToGameObject(Obj04);
		if(Obj05 != null)transformStorageObj05.CopyStorageToGameObject(Obj05);
		if(Obj06 != null)transformStorageObj06.CopyStorageToGameObject(Obj06);
		if(Obj07 != null)transformStorageObj07.CopyStorageToGameObject(Obj07);
		if(Obj08 != null)transformStorageObj08.CopyStorageToGameObject(Obj08);
		if(Obj09 != null)transformStorageObj09.CopyStorageToGameObject(Obj09);
		if(Obj10 != null)transformStorageObj10.CopyStorageToGameObject(Obj10);
		if(Obj11 != null)transformStorageObj11.CopyStorageToGameObject(Obj11);
		if(Obj12 != null)transformStorageObj12.CopyStorageToGameObject(Obj12);
		if(Obj13 != null)transformStorageObj13.CopyStorageToGameObject(Obj13);
		if(Obj14 != null)transformStorageObj14.CopyStorageToGameObject(Obj14);
		if(Obj15 != null)transformStorageObj15.CopyStorageToGameObject(Obj15);
		if(Obj16 != null)transformStorageObj16.CopyStorageToGameObject(Obj16);
		if(Obj17 != null)transformStorageObj17.CopyStorageToGameObject(Obj17);
		if(Obj18 != null)transformStorageObj18.CopyStorageToGameObject(Obj18);
		if(Obj19 != null)transformStorageObj19.CopyStorageToGameObject(Obj19);
		if(Obj20 != null)transformStorageObj20.CopyStorageToGameObject(Obj20);
	}

	/// <summary>
	/// Switches one object between physics (setting true) and frozen edit state (false). Rigidbody
	/// gravity follows the setting. When freezing, the motion of the object and the handles is
	/// zeroed.
	/// </summary>
	public static void  SetActivityObject (bool setting, UnityEngine.GameObject obj) {
		if(obj != null){
			if(obj.rigidbody)obj.rigidbody.useGravity = setting;
			UnityEngine.GameObject tempObject = null;
			IdentityClick identityClick;
			if(setting == false){
				if(obj.rigidbody)obj.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
				if(obj.rigidbody)obj.rigidbody.velocity = UnityEngine.Vector3.zero;
				ObjEditMover.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
				ObjEditMover.rigidbody.velocity = UnityEngine.Vector3.zero;
				ObjEditRotator.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
				ObjEditRotator.rigidbody.velocity = UnityEngine.Vector3.zero;
				ObjEditScalor.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
				ObjEditScalor.rigidbody.velocity = UnityEngine.Vector3.zero;
				// Freezing: if the object's IdentityClick asks for it, the two animations it names
				// are stopped and then played at speed -1, which runs them in reverse.
				identityClick = (IdentityClick)obj.gameObject.GetComponent(typeof(IdentityClick));
				if(identityClick && identityClick.mustReverseAnimByStop){
					tempObject = UnityEngine.GameObject.FindGameObjectWithTag(identityClick.mustRev1ObjID_Tag);
					if(tempObject){
						tempObject.animation.Stop(identityClick.mustRev1ObjID_AniName);
						tempObject.animation[identityClick.mustRev1ObjID_AniName].speed = -1;
						tempObject.animation.Play(identityClick.mustRev1ObjID_AniName);
					}
					tempObject = UnityEngine.GameObject.FindGameObjectWithTag(identityClick.mustRev2ObjID_Tag);
					if(tempObject){
						tempObject.animation.Stop(identityClick.mustRev2ObjID_AniName);
						tempObject.animation[identityClick.mustRev2ObjID_AniName].speed = -1;
						tempObject.animation.Play(identityClick.mustRev2ObjID_AniName);
					}
				}
			}else{
				// Activating: the same two animations are stopped and reset to speed 1, but they
				// are not played.
				identityClick = (IdentityClick)obj.gameObject.GetComponent(typeof(IdentityClick));
				if(identityClick && identityClick.mustReverseAnimByStop){
					tempObject = UnityEngine.GameObject.FindGameObjectWithTag(identityClick.mustRev1ObjID_Tag);
					if(tempObject){
						tempObject.animation.Stop(identityClick.mustRev1ObjID_AniName);
						tempObject.animation[identityClick.mustRev1ObjID_AniName].speed = 1;
					}
					tempObject = UnityEngine.GameObject.FindGameObjectWithTag(identityClick.mustRev2ObjID_Tag);
					if(tempObject){
						tempObject.animation.Stop(identityClick.mustRev2ObjID_AniName);
						tempObject.animation[identityClick.mustRev2ObjID_AniName].speed = 1;
					}
				}
			}	
			// Set once for each object that is not null. After SetActivityObjects it equals
			// !setting only if at least one slot exists; otherwise it keeps its old value.
			isEditMode = !setting;
		}
	}

	/// <summary>
	/// Applies SetActivityObject to all 21 slots in order, from Obj00 to Obj20.
	/// </summary>
	public static void  SetActivityObjects (bool setting) {
		SetActivityObject(setting, Obj00);
		SetActivityObject(setting, Obj01);
		SetActivityObject(setting, Obj02);
		SetActivityObject(setting, Obj03);
		SetActivityObject(setting, Obj04);
		SetActivityObject(setting, Obj05);
		SetActivityObject(setting, Obj06);
		SetActivityObject(setting, Obj07);
		SetActivityObject(setting, Obj08);
		SetActivityObject(setting, Obj09);
		SetActivityObject(setting, Obj10);
		SetActivityObject(setting, Obj11);
		SetActivityObject(setting, Obj12);
		SetActivityObject(setting, Obj13);
		SetActivityObject(setting, Obj14);
		SetActivityObject(setting, Obj15);
		SetActivityObject(setting, Obj16);
		SetActivityObject(setting, Obj17);
		SetActivityObject(setting, Obj18);
		SetActivityObject(setting, Obj19);
		SetActivityObject(setting, Obj20);
	}

	/// <summary>
	/// Positive IDs change nothing. Only a release reported with an ID of 0 or less ends the
	/// current drag.
	/// </summary>
	public static void  OnPOSTMouseUp (int objID) {
		if(objID <= 0){
			isEditMoveDown = false;
			isEditRotateDown = false;
			isEditScaleDown = false;
			isMouseUserPerspective = false;
		}
	}

	public static void  hideEditHelpers () {
		hideMover();
		hideRotator();
		hideScalor();
	}

	/// <summary>
	/// Hides a handle by moving it to the world origin and stopping its animation, if it has one.
	/// The same applies to hideRotator and hideScalor.
	/// </summary>
	private static void  hideMover () {
		if(ObjEditMover){
			ObjEditMover.transform.position = UnityEngine.Vector3.zero;
			if(ObjEditMover.animation)ObjEditMover.animation.Stop();
		}
	}

	private static void  hideRotator () {
		if(ObjEditRotator){
			ObjEditRotator.transform.position = UnityEngine.Vector3.zero;
			if(ObjEditRotator.animation)ObjEditRotator.animation.Stop();
		}
	}

	private static void  hideScalor () {
		if(ObjEditScalor){
			ObjEditScalor.transform.position = UnityEngine.Vector3.zero;
			if(ObjEditScalor.animation)ObjEditScalor.animation.Stop();
		}
	}

	/// <summary>
	/// Central press handler. -1 deselects for a view drag, -2/-3/-4 start a move, rotate or scale
	/// drag on the current selection, 1–20 select that object, and any other code calls
	/// noSelection. Outside edit mode only -1 gets past the first check; every other press calls
	/// noSelection.
	/// </summary>
	public static void  OnPOSTMouseDown (int objID, bool enableScale, bool enableMove, bool enableRotate) {
		// Presses are ignored while the menu level ID is -2 or while the marker sequence runs.
		if(MenueMain._curLevelID == -2)return;
		if(isAnimEditablesCurRunning)return;
		
		if(isEditMode || objID == -1){
			// The enable flags are stored before dispatch, so _helpExtern below already uses the
			// permissions passed with this press.
			enableEditMove = enableMove;
			enableEditScale = enableScale;
			enableEditRotate = enableRotate;
			
			if(objID == -1){
				curSelectedObjID = 0;
				hideEditHelpers();
				isEditMoveDown = false;
				isEditRotateDown = false;
				isEditScaleDown = false;
				// Each drag branch stores the press position, so the first Transform frame
				// measures its delta from the press point and not from an older position.
				lastMouseDownX = UnityEngine.Input.mousePosition.x;
				lastMouseDownY = UnityEngine.Input.mousePosition.y;
				lastMouseDownTime = UnityEngine.Time.realtimeSinceStartup;
				isMouseUserPerspective = true;
			}else if(objID == -2){
				lastMouseDownX = UnityEngine.Input.mousePosition.x;
				lastMouseDownY = UnityEngine.Input.mousePosition.y;
				isEditRotateDown = false;
				hideRotator();
				isEditScaleDown = false;
				hideScalor();
				isEditMoveDown = true;
			}else if(objID == -3){
				lastMouseDownX = UnityEngine.Input.mousePosition.x;
				lastMouseDownY = UnityEngine.Input.mousePosition.y;
				isEditMoveDown = false;
				hideMover();
				isEditScaleDown = false;
				hideScalor();
				isEditRotateDown = true;
			}else if(objID == -4){
				lastMouseDownX = UnityEngine.Input.mousePosition.x;
				lastMouseDownY = UnityEngine.Input.mousePosition.y;
				isEditMoveDown = false;
				hideMover();
				isEditRotateDown = false;
				hideRotator();
				isEditScaleDown = true;
			}else if(objID == 1){
				_helpExtern(Obj01, objID);
			}else if(objID == 2){
				_helpExtern(Obj02, objID);
			}else if(objID == 3){
				_helpExtern(Obj03, objID);
			}else if(objID == 4){
				_helpExtern(Obj04, objID);
			}else if(objID == 5){
				_helpExtern(Obj05, objID);
			}else if(objID == 6){
				_helpExtern(Obj06, objID);
			}else if(objID == 7){
				_helpExtern(Obj07, objID);
			}else if(objID == 8){
				_helpExtern(Obj08, objID);
			}else if(objID == 9){
				_helpExtern(Obj09, objID);
			}else if(objID == 10){
				_helpExtern(Obj10, objID);
			}else if(objID == 11){
				_helpExtern(Obj11, objID);
			}else if(objID == 12){
				_helpExtern(Obj12, objID);
			}else if(objID == 13){
				_helpExtern(Obj13, objID);
			}else if(objID == 14){
				_helpExtern(Obj14, objID);
			}else if(objID == 15){
				_helpExtern(Obj15, objID);
			}else if(objID == 16){
				_helpExtern(Obj16, objID);
			}else if(objID == 17){
				_helpExtern(Obj17, objID);
			}else if(objID == 18){
				_helpExtern(Obj18, objID);
			}else if(objID == 19){
				_helpExtern(Obj19, objID);
			}else if(objID == 20){
				_helpExtern(Obj20, objID);
			}else{
				noSelection();
			}
		}else{
			noSelection();
		}
	}

	/// <summary>
	/// Leaves edit mode and clears the selection, the drag flags and the enable flags. Update then
	/// does no editing and runs physics mode from the next frame on.
	/// </summary>
	private static void  noSelection () {
		isEditMoveDown = false;
		isEditRotateDown = false;
		isEditScaleDown = false;
		isMouseUserPerspective = false;
		curSelectedObjID = -1;
		isEditMode = false;
		enableEditMove = false;
		enableEditRotate = false;
		enableEditScale = false;
		hideEditHelpers();
	}

	/// <summary>
	/// Selects the object and clears any drag in progress. It then places only the handles that the
	/// current enable flags allow; the others stay where Update parks them.
	/// </summary>
	private static void  _helpExtern (UnityEngine.GameObject obj, int ObjID) {
		curSelectedObjID = ObjID;
		isEditMoveDown = false;
		isEditRotateDown = false;
		isEditScaleDown = false;
		isMouseUserPerspective = false;
		if(enableEditMove)ShowSetEditMover(obj);
		if(enableEditRotate)ShowSetEditRotator(obj);
		if(enableEditScale)ShowSetEditScalor(obj);
	}

	/// <summary>
	/// Turning edit mode off zeroes each handle's x, y and z in turn, freezes their rotation and
	/// ends any drag. Turning it on only sets the flag.
	/// </summary>
	public static void  SetEditMode (bool setMode) {
		isEditMode = setMode;
		if(setMode == false){
			UnityEngine.Vector3 temp_Vector3_1 = ObjEditMover.transform.position;
			temp_Vector3_1.x = 0;
			ObjEditMover.transform.position = temp_Vector3_1;
			UnityEngine.Vector3 temp_Vector3_3 = ObjEditMover.transform.position;
			temp_Vector3_3.y = 0;
			ObjEditMover.transform.position = temp_Vector3_3;
			UnityEngine.Vector3 temp_Vector3_5 = ObjEditMover.transform.position;
			temp_Vector3_5.z = 0;
			ObjEditMover.transform.position = temp_Vector3_5;
			ObjEditMover.rigidbody.freezeRotation = true;
			UnityEngine.Vector3 temp_Vector3_7 = ObjEditRotator.transform.position;
			temp_Vector3_7.x = 0;
			ObjEditRotator.transform.position = temp_Vector3_7;
			UnityEngine.Vector3 temp_Vector3_9 = ObjEditRotator.transform.position;
			temp_Vector3_9.y = 0;
			ObjEditRotator.transform.position = temp_Vector3_9;
			UnityEngine.Vector3 temp_Vector3_11 = ObjEditRotator.transform.position;
			temp_Vector3_11.z = 0;
			ObjEditRotator.transform.position = temp_Vector3_11;
			ObjEditRotator.rigidbody.freezeRotation = true;
			UnityEngine.Vector3 temp_Vector3_13 = ObjEditScalor.transform.position;
			temp_Vector3_13.x = 0;
			ObjEditScalor.transform.position = temp_Vector3_13;
			UnityEngine.Vector3 temp_Vector3_15 = ObjEditScalor.transform.position;
			temp_Vector3_15.y = 0;
			ObjEditScalor.transform.position = temp_Vector3_15;
			UnityEngine.Vector3 temp_Vector3_17 = ObjEditScalor.transform.position;
			temp_Vector3_17.z = 0;
			ObjEditScalor.transform.position = temp_Vector3_17;
			ObjEditScalor.rigidbody.freezeRotation = true;
			isEditMoveDown = false;
			isEditRotateDown = false;
			isEditScaleDown = false;
		}
	}

	/// <summary>
	/// Moves the move handle onto the selected object and plays its animation, then moves it 3.5
	/// units toward negative z. With the object at z 0 the handle ends at z -3.5. The z shift
	/// applies even when objSelected is null, so each such call moves the handle another 3.5.
	/// </summary>
	public static void  ShowSetEditMover (UnityEngine.GameObject objSelected) {
		if(objSelected){
			UnityEngine.Vector3 temp_Vector3_1 = ObjEditMover.transform.position;
			temp_Vector3_1.x = objSelected.transform.position.x;
			ObjEditMover.transform.position = temp_Vector3_1;
			UnityEngine.Vector3 temp_Vector3_3 = ObjEditMover.transform.position;
			temp_Vector3_3.y = objSelected.transform.position.y;
			ObjEditMover.transform.position = temp_Vector3_3;
			UnityEngine.Vector3 temp_Vector3_5 = ObjEditMover.transform.position;
			temp_Vector3_5.z = objSelected.transform.position.z;
			ObjEditMover.transform.position = temp_Vector3_5;
			if(ObjEditMover.animation)ObjEditMover.animation.Play();
		}
		UnityEngine.Vector3 temp_Vector3_7 = ObjEditMover.transform.position;
		temp_Vector3_7.z = ObjEditMover.transform.position.z - 3.5f;
		ObjEditMover.transform.position = temp_Vector3_7;
		ObjEditMover.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
		ObjEditMover.rigidbody.velocity = UnityEngine.Vector3.zero;
		ObjEditMover.rigidbody.freezeRotation = true;
	}

	/// <summary>
	/// Same as ShowSetEditMover, but the rotation handle also copies the object's quaternion z
	/// component before its own z shift of 3.5.
	/// </summary>
	public static void  ShowSetEditRotator (UnityEngine.GameObject objSelected) {
		if(objSelected){
			UnityEngine.Vector3 temp_Vector3_1 = ObjEditRotator.transform.position;
			temp_Vector3_1.x = objSelected.transform.position.x;
			ObjEditRotator.transform.position = temp_Vector3_1;
			UnityEngine.Vector3 temp_Vector3_3 = ObjEditRotator.transform.position;
			temp_Vector3_3.y = objSelected.transform.position.y;
			ObjEditRotator.transform.position = temp_Vector3_3;
			UnityEngine.Vector3 temp_Vector3_5 = ObjEditRotator.transform.position;
			temp_Vector3_5.z = objSelected.transform.position.z;
			ObjEditRotator.transform.position = temp_Vector3_5;
			UnityEngine.Quaternion temp_Quaternion_7 = ObjEditRotator.transform.rotation;
			temp_Quaternion_7.z = objSelected.transform.rotation.z;
			ObjEditRotator.transform.rotation = temp_Quaternion_7;
			if(ObjEditRotator.animation)ObjEditRotator.animation.Play();
		}
		UnityEngine.Vector3 temp_Vector3_9 = ObjEditRotator.transform.position;
		temp_Vector3_9.z = ObjEditRotator.transform.position.z - 3.5f;
		ObjEditRotator.transform.position = temp_Vector3_9;
		ObjEditRotator.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
		ObjEditRotator.rigidbody.velocity = UnityEngine.Vector3.zero;
		ObjEditRotator.rigidbody.freezeRotation = true;
	}

	/// <summary>
	/// Same as ShowSetEditRotator, applied to the scale handle.
	/// </summary>
	public static void  ShowSetEditScalor (UnityEngine.GameObject objSelected) {
		if(objSelected){
			UnityEngine.Vector3 temp_Vector3_1 = ObjEditScalor.transform.position;
			temp_Vector3_1.x = objSelected.transform.position.x;
			ObjEditScalor.transform.position = temp_Vector3_1;
			UnityEngine.Vector3 temp_Vector3_3 = ObjEditScalor.transform.position;
			temp_Vector3_3.y = objSelected.transform.position.y;
			ObjEditScalor.transform.position = temp_Vector3_3;
			UnityEngine.Vector3 temp_Vector3_5 = ObjEditScalor.transform.position;
			temp_Vector3_5.z = objSelected.transform.position.z;
			ObjEditScalor.transform.position = temp_Vector3_5;
			UnityEngine.Quaternion temp_Quaternion_7 = ObjEditScalor.transform.rotation;
			temp_Quaternion_7.z = objSelected.transform.rotation.z;
			ObjEditScalor.transform.rotation = temp_Quaternion_7;
			if(ObjEditScalor.animation)ObjEditScalor.animation.Play();
		}
		UnityEngine.Vector3 temp_Vector3_9 = ObjEditScalor.transform.position;
		temp_Vector3_9.z = ObjEditScalor.transform.position.z - 3.5f;
		ObjEditScalor.transform.position = temp_Vector3_9;
		ObjEditScalor.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
		ObjEditScalor.rigidbody.velocity = UnityEngine.Vector3.zero;
		ObjEditScalor.rigidbody.freezeRotation = true;
	}

	public static void  DisableTransform () {
		enableTransform = false;
	}

	public static void  EnableTransform () {
		enableTransform = true;
	}

	public static void  DoPreStartProof () {
	}

	/// <summary>
	/// Starts the marker sequence at object ID 1 and sub-count 1 and brings the marker back to its
	/// working z by subtracting 10. Calls made while the sequence is already running are ignored,
	/// so the z offset is not applied twice.
	/// </summary>
	public static void  PlayAniEditables () {
		if(!isAnimEditablesCurRunning){
			isAnimEditablesCurRunning = true;
			nAnimEditablesObjID = 1;
			nAnimEditablesObjIDSubCount = 1;
			if(ObjEditable){
				UnityEngine.Vector3 temp_Vector3_1 = ObjEditable.transform.position;
				temp_Vector3_1.z = ObjEditable.transform.position.z - 10;
				ObjEditable.transform.position = temp_Vector3_1;
				ObjEditable.animation.Play();
			}
		}
	}

	/// <summary>
	/// Ends the sequence, resets the counters and sends the marker back by adding 10 to its z.
	/// Unlike PlayAniEditables it has no running check.
	/// </summary>
	public static void  StopAniEditables () {
		isAnimEditablesCurRunning = false;
		nAnimEditablesObjID = 1;
		nAnimEditablesObjIDSubCount = 1;
		if(ObjEditable){
			UnityEngine.Vector3 temp_Vector3_1 = ObjEditable.transform.position;
			temp_Vector3_1.z = ObjEditable.transform.position.z + 10;
			ObjEditable.transform.position = temp_Vector3_1;
			ObjEditable.animation.Stop();
		}
	}

	/// <summary>
	/// Steps the sequence. Sub-count 1 goes to 2; sub-count 2 goes back to 1 and moves to the next
	/// present object. For example, on ID 3 with Obj04 null and Obj05 present, the next ID is 5.
	/// Moving on from ID 20 gives 21, which stops the sequence.
	/// </summary>
	public static void  OnAniEditablesObjSubCount () {
		if(nAnimEditablesObjIDSubCount < 2)nAnimEditablesObjIDSubCount++; else{
			nAnimEditablesObjIDSubCount = 1;
			nAnimEditablesObjID = _GetNextValidObjID(nAnimEditablesObjID);
			if(nAnimEditablesObjID > 20 || nAnimEditablesObjID <= 0){
				nAnimEditablesObjID = 1;
				nAnimEditablesObjIDSubCount = 1;
				StopAniEditables();
			}
		}
	}

	/// <summary>
	/// Returns the lowest ID above curObjID, from 2 to 20, whose slot is not null, or 21 if there
	/// is none. An input outside 1–19 also returns 21, so ID 1 is only ever reached by the reset to
	/// 1.
	/// </summary>
	public static int  _GetNextValidObjID (int curObjID) {
		int switchValue = curObjID;
		if(switchValue >= 1 && switchValue <= 19){
			if(switchValue < 2 && Obj02)return 2;
			if(switchValue < 3 && Obj03)return 3;
			if(switchValue < 4 && Obj04)return 4;
			if(switchValue < 5 && Obj05)return 5;
			if(switchValue < 6 && Obj06)return 6;
			if(switchValue < 7 && Obj07)return 7;
			if(switchValue < 8 && Obj08)return 8;
			if(switchValue < 9 && Obj09)return 9;
			if(switchValue < 10 && Obj10)return 10;
			if(switchValue < 11 && Obj11)return 11;
			if(switchValue < 12 && Obj12)return 12;
			if(switchValue < 13 && Obj13)return 13;
			if(switchValue < 14 && Obj14)return 14;
			if(switchValue < 15 && Obj15)return 15;
			if(switchValue < 16 && Obj16)return 16;
			if(switchValue < 17 && Obj17)return 17;
			if(switchValue < 18 && Obj18)return 18;
			if(switchValue < 19 && Obj19)return 19;
			if(switchValue < 20 && Obj20)return 20;
		}
		return 21;
	}

	/// <summary>
	/// Starts the marker sequence only in edit mode and only when the marker object exists.
	/// </summary>
	public static void  ShowUserEditables () {
		if(isEditMode && ObjEditable)PlayAniEditables();
	}

	private static void  _checkExternEditables (UnityEngine.GameObject go) {
		// Only objects with an IdentityClick on themselves or a child get the marker. For other
		// objects the ID is incremented by one here, which can move to a null slot that Update
		// then passes over.
		IdentityClick identityClick = (IdentityClick)go.GetComponentInChildren(typeof(IdentityClick));
		if(identityClick && go && ObjEditable){
			UnityEngine.Vector3 temp_Vector3_1 = ObjEditable.transform.position;
			temp_Vector3_1.x = go.transform.position.x;
			ObjEditable.transform.position = temp_Vector3_1;
			UnityEngine.Vector3 temp_Vector3_3 = ObjEditable.transform.position;
			temp_Vector3_3.y = go.transform.position.y;
			ObjEditable.transform.position = temp_Vector3_3;
		}else{
			nAnimEditablesObjID++;
		}
	}

	/// <summary>
	/// Returns false for a null slot. It returns true when the object has no Gravity component, and
	/// otherwise whatever IsGravity reports.
	/// </summary>
	private bool  _checkGravity (UnityEngine.GameObject go) {
		bool isGravity;
		if(go == null)isGravity = false; else{
			Gravity gravity = (Gravity)go.GetComponent(typeof(Gravity));
			isGravity = gravity == null || gravity.IsGravity();
		}
		return isGravity;
	}

	public virtual void  OnGUI () {
	}

	/// <summary>
	/// Clears every object slot from Obj00 to Obj20. The handles, the marker, the snapshots and the
	/// flags keep their values.
	/// </summary>
	public virtual void  Main () {
		Obj00 = null;
		Obj01 = null;
		Obj02 = null;
		Obj03 = null;
		Obj04 = null;
		Obj05 = null;
		Obj06 = null;
		Obj07 = null;
		Obj08 = null;
		Obj09 = null;
		Obj10 = null;
		Obj11 = null;
		Obj12 = null;
		Obj13 = null;
		Obj14 = null;
		Obj15 = null;
		Obj16 = null;
		Obj17 = null;
		Obj18 = null;
		Obj19 = null;
		Obj20 = null;
	}
}
