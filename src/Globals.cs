/*
 * Keeps the shared state for an editor in which up to twenty-one tagged scene objects are
 * arranged, and runs both the editing phase and the play phase from it. Start finds the objects by
 * the tags "Obj00" to "Obj20", along with three helper handles and an ObjEditable marker. It fills
 * goRuntimeList so that an integer ID maps to an object, then takes a snapshot of all transforms.
 * Other scripts call OnPOSTMouseDown with an object ID or a negative handle code, and Update
 * applies the resulting mouse drag to the selected object through TransformMove, TransformRotate
 * or TransformScale. SetActivityObjects switches between editing and play, and PlayAniEditables
 * starts a sequence that walks the marker over the objects one ID at a time.
 */
using System;
using UnityEngine;

[Serializable]
public class Globals : MonoBehaviour
{
    /// <summary>
    /// Obj00 to Obj20 are static so other scripts can reach them without a reference to this
    /// component; their suffix matches their index in goRuntimeList. Start assigns them from tags,
    /// and each is null when no object carries its tag. Every loop over them in this class checks
    /// for null first, so a level can leave any of the twenty-one tags unused.
    /// </summary>
    [NonSerialized] public static GameObject Obj00;
    [NonSerialized] public static GameObject Obj01;
    [NonSerialized] public static GameObject Obj02;
    [NonSerialized] public static GameObject Obj03;
    [NonSerialized] public static GameObject Obj04;
    [NonSerialized] public static GameObject Obj05;
    [NonSerialized] public static GameObject Obj06;
    [NonSerialized] public static GameObject Obj07;
    [NonSerialized] public static GameObject Obj08;
    [NonSerialized] public static GameObject Obj09;
    [NonSerialized] public static GameObject Obj10;
    [NonSerialized] public static GameObject Obj11;
    [NonSerialized] public static GameObject Obj12;
    [NonSerialized] public static GameObject Obj13;
    [NonSerialized] public static GameObject Obj14;
    [NonSerialized] public static GameObject Obj15;
    [NonSerialized] public static GameObject Obj16;
    [NonSerialized] public static GameObject Obj17;
    [NonSerialized] public static GameObject Obj18;
    [NonSerialized] public static GameObject Obj19;
    [NonSerialized] public static GameObject Obj20;
    /// <summary>
    /// Holds the ID of the selected object. 1 to 20 selects a goRuntimeList entry, 0 is set by a
    /// background click (code -1), and -1 is set by noSelection. Update only applies drags while
    /// this is above 0. GetGameObjectByID also returns null for 0, so Obj00 can never be dragged.
    /// </summary>
    [NonSerialized] public static int curSelectedObjID;
    /// <summary>
    /// These three drag flags are only raised by the handle codes -2, -3 and -4 in OnPOSTMouseDown.
    /// Each of those branches clears the other two, so at most one is true. OnPOSTMouseUp with a
    /// code of 0 or less, noSelection, _helpExtern and SetEditMode(false) clear all three.
    /// </summary>
    [NonSerialized] public static bool isEditMoveDown;
    [NonSerialized] public static bool isEditRotateDown;
    [NonSerialized] public static bool isEditScaleDown;
    /// <summary>
    /// True while objects can be arranged and false while the level runs. It starts true and Start
    /// sets it true again. SetActivityObject writes the inverse of its setting here, and
    /// noSelection writes false.
    /// </summary>
    [NonSerialized] public static bool isEditMode = true;
    /// <summary>
    /// Copies of the permissions passed to the latest OnPOSTMouseDown call that reached its edit
    /// branch. Each frame, Update parks any helper whose permission is off, and it applies a drag
    /// only when the matching permission is on.
    /// </summary>
    [NonSerialized] public static bool enableEditMove;
    [NonSerialized] public static bool enableEditRotate;
    [NonSerialized] public static bool enableEditScale;
    /// <summary>
    /// Set by a background click (code -1). It is cleared on mouse up, on selecting an object, and
    /// in noSelection.
    /// </summary>
    [NonSerialized] public static bool isMouseUserPerspective;
    /// <summary>
    /// Holds the mouse position last read. Each Transform method takes its delta from this value
    /// and then overwrites it, so one frame's delta is only the movement since the previous frame.
    /// Example: the mouse is at x 300 when code -2 is clicked and at x 310 on the next frame, so
    /// deltaCX is 10 and the stored value becomes 310.
    /// </summary>
    [NonSerialized] public static float lastMouseDownX;
    [NonSerialized] public static float lastMouseDownY;
    /// <summary>
    /// Written only by the background-click branch of OnPOSTMouseDown, using real time since
    /// startup.
    /// </summary>
    [NonSerialized] public static float lastMouseDownTime;
    /// <summary>
    /// One snapshot slot per object. SaveCurrentTransformationOfObjects writes into it and
    /// LoadSavedTransformationOfObjects copies it back. Because every drag frame saves, loading
    /// returns the objects to their last edited pose.
    /// </summary>
    [NonSerialized] private static TransformStorage transformStorageObj00;
    [NonSerialized] private static TransformStorage transformStorageObj01;
    [NonSerialized] private static TransformStorage transformStorageObj02;
    [NonSerialized] private static TransformStorage transformStorageObj03;
    [NonSerialized] private static TransformStorage transformStorageObj04;
    [NonSerialized] private static TransformStorage transformStorageObj05;
    [NonSerialized] private static TransformStorage transformStorageObj06;
    [NonSerialized] private static TransformStorage transformStorageObj07;
    [NonSerialized] private static TransformStorage transformStorageObj08;
    [NonSerialized] private static TransformStorage transformStorageObj09;
    [NonSerialized] private static TransformStorage transformStorageObj10;
    [NonSerialized] private static TransformStorage transformStorageObj11;
    [NonSerialized] private static TransformStorage transformStorageObj12;
    [NonSerialized] private static TransformStorage transformStorageObj13;
    [NonSerialized] private static TransformStorage transformStorageObj14;
    [NonSerialized] private static TransformStorage transformStorageObj15;
    [NonSerialized] private static TransformStorage transformStorageObj16;
    [NonSerialized] private static TransformStorage transformStorageObj17;
    [NonSerialized] private static TransformStorage transformStorageObj18;
    [NonSerialized] private static TransformStorage transformStorageObj19;
    [NonSerialized] private static TransformStorage transformStorageObj20;
    /// <summary>
    /// Gate checked first by all three Transform methods; DisableTransform and EnableTransform
    /// toggle it. While it is false, Update still calls them but they return before reading the
    /// mouse, so lastMouseDownX/Y stop advancing. The first frame after re-enabling then sees the
    /// whole movement made in between as one delta.
    /// </summary>
    [NonSerialized] private static bool enableTransform = true;
    [NonSerialized] public static float offsetDistanceZooming;
    /// <summary>
    /// Extra downward acceleration, in units per second, that Update subtracts from each object's
    /// vertical velocity in play mode. It adds to rigidbody gravity, which SetActivityObject turns
    /// on for play. Example: at a deltaTime of 0.02, each frame removes 30 × 0.02 = 0.6 from
    /// velocity.y.
    /// </summary>
    [NonSerialized] public static float factorVelocity = 30f;
    /// <summary>
    /// The three helper handles are found by tag in Start. They are parked at the world origin when
    /// hidden, and placed on the selected object, pulled back along z by spaceEdits, when shown.
    /// The Transform methods, SetEditMode(false), SetActivityObject(false) and the ShowSet methods
    /// use them without null checks, so a level that edits objects needs all three tags.
    /// </summary>
    [NonSerialized] public static GameObject ObjEditMover;
    [NonSerialized] public static GameObject ObjEditRotator;
    [NonSerialized] public static GameObject ObjEditScalor;
    /// <summary>
    /// Marker that Start pushes 10 units along +z. PlayAniEditables pulls it back by 10 and
    /// StopAniEditables pushes it again, so it sits at its authored depth only while the sequence
    /// runs.
    /// </summary>
    [NonSerialized] public static GameObject ObjEditable;
    [NonSerialized] private static TransformStorage transformStorageObjEditMover;
    [NonSerialized] private static TransformStorage transformStorageObjEditRotator;
    [NonSerialized] private static TransformStorage transformStorageObjEditScalor;
    /// <summary>
    /// nAnimEditablesObjID is the object ID the marker visits during the sequence, starting at 1.
    /// The sub-count alternates between 1 and 2 through OnAniEditablesObjSubCount, and Update moves
    /// the marker only while it is 1.
    /// </summary>
    [NonSerialized] public static int nAnimEditablesObjID = 1;
    [NonSerialized] public static int nAnimEditablesObjIDSubCount = 1;
    /// <summary>
    /// Pixels of mouse travel per world unit when moving: a 40 pixel drag moves the object 40 / 20
    /// = 2 units. Scaling uses factorUserScale as a multiplier, and MaxScaleUserObject and
    /// MinScaleUserObject bound localScale.x.
    /// </summary>
    public float factorUserMove;
    public float factorUserRotate;
    public float factorUserScale;
    public float factorUserRotateAngle;
    public float MaxScaleUserObject;
    public float MinScaleUserObject;
    [NonSerialized] public static GameObject goErrorCollision;
    [NonSerialized] public static bool isSequenceFinishLevel;
    [NonSerialized] public static bool isAnimEditablesCurRunning;
    [NonSerialized] public static bool enableLevelForEditInPlayMode;
    /// <summary>
    /// Used when MenueMain._stateCamSmoth is 2. Moving then divides by 20 × 5 = 100 pixels per unit
    /// instead of 20, and rotating divides the pixel delta by 5 instead of multiplying it by 0.7.
    /// </summary>
    private float factorNearCamMove = 5;
    /// <summary>
    /// Distance by which each helper is pulled toward -z from the selected object when shown.
    /// TransformMove later changes only x and y, so the offset holds while dragging.
    /// </summary>
    [NonSerialized] public static float spaceEdits = 3.5f;
    /// <summary>
    /// When true, Update returns at once: drags, extra play-mode gravity and the marker sequence
    /// all pause.
    /// </summary>
    [NonSerialized] public static bool isShowRoomShowing;
    /// <summary>
    /// Sized to 21 in Awake so that an index equals an object ID from 0 to 20. Unity runs every
    /// Awake before any Start, so the array exists when Start fills it. Entries stay null until
    /// then.
    /// </summary>
    [NonSerialized] public static GameObject[] goRuntimeList;
    /// <summary>
    /// Instance fields below are per-component scratch values. goSoundManager and soundManager hold
    /// the last sound manager looked up, and deltaCX, deltaCY and factor hold the current frame's
    /// mouse deltas and divisor.
    /// </summary>
    private Detect3dBall script;
    private bool GravVel;
    private GameObject goSoundManager;
    private SoundManager soundManager;
    private float deltaCX;
    private float deltaCY;
    private float factor;
    /// <summary>
    /// Despite the name, this bounds the absolute z component of the rotation quaternion, not an
    /// angle and not the change made in one frame. TransformRotate clamps z into -0.79 to 0.79.
    /// </summary>
    public float RotationMaxPerFrame = 0.79f;

    /// <summary>
    /// Defaults for the inspector fields. Unity creates the component itself, and values saved with
    /// the scene or prefab replace these after construction.
    /// </summary>
    public Globals()
    {
        factorUserMove = 20;
        factorUserRotate = 10;
        factorUserScale = 10;
        factorUserRotateAngle = 0.005f;
        MaxScaleUserObject = 25;
        MinScaleUserObject = 3;
    }

    /// <summary>
    /// Runs before Start, so the array is ready even if another component's Start reaches
    /// goRuntimeList early; its entries are still null then.
    /// </summary>
    public void Awake()
    {
        goRuntimeList = new GameObject[21];
    }

    /// <summary>
    /// Looks everything up by tag once per scene load; the static fields keep whatever was found
    /// until the next Start. The helpers' velocities are zeroed so physics does not carry them off
    /// before the first selection. The snapshot is taken right after the lookups, so a Load before
    /// any edit restores the authored layout. The list is filled from the same fields, so slot n
    /// always matches field Obj n.
    /// </summary>
    public void Start()
    {
        offsetDistanceZooming = 0;
        ObjEditMover = GameObject.FindGameObjectWithTag("ObjEditMove");
        if (ObjEditMover)
        {
            ObjEditMover.rigidbody.angularVelocity = Vector3.zero;
            ObjEditMover.rigidbody.velocity = Vector3.zero;
        }

        ObjEditRotator = GameObject.FindGameObjectWithTag("ObjEditRotate");
        if (ObjEditRotator)
        {
            ObjEditRotator.rigidbody.angularVelocity = Vector3.zero;
            ObjEditRotator.rigidbody.velocity = Vector3.zero;
        }

        ObjEditScalor = GameObject.FindGameObjectWithTag("ObjEditScale");
        if (ObjEditScalor)
        {
            ObjEditScalor.rigidbody.angularVelocity = Vector3.zero;
            ObjEditScalor.rigidbody.velocity = Vector3.zero;
        }

        ObjEditable = GameObject.FindGameObjectWithTag("ObjEditable");
        if (ObjEditable)
        {
            // Vector3 is a struct, so the position is copied, changed and assigned back; changing
            // a field of transform.position in place would not move the object. The same
            // read-modify-write pattern recurs throughout this class.
            var position = ObjEditable.transform.position;
            position.z = ObjEditable.transform.position.z + 10;
            ObjEditable.transform.position = position;
        }

        Obj00 = GameObject.FindGameObjectWithTag("Obj00");
        Obj01 = GameObject.FindGameObjectWithTag("Obj01");
        Obj02 = GameObject.FindGameObjectWithTag("Obj02");
        Obj03 = GameObject.FindGameObjectWithTag("Obj03");
        Obj04 = GameObject.FindGameObjectWithTag("Obj04");
        Obj05 = GameObject.FindGameObjectWithTag("Obj05");
        Obj06 = GameObject.FindGameObjectWithTag("Obj06");
        Obj07 = GameObject.FindGameObjectWithTag("Obj07");
        Obj08 = GameObject.FindGameObjectWithTag("Obj08");
        Obj09 = GameObject.FindGameObjectWithTag("Obj09");
        Obj10 = GameObject.FindGameObjectWithTag("Obj10");
        Obj11 = GameObject.FindGameObjectWithTag("Obj11");
        Obj12 = GameObject.FindGameObjectWithTag("Obj12");
        Obj13 = GameObject.FindGameObjectWithTag("Obj13");
        Obj14 = GameObject.FindGameObjectWithTag("Obj14");
        Obj15 = GameObject.FindGameObjectWithTag("Obj15");
        Obj16 = GameObject.FindGameObjectWithTag("Obj16");
        Obj17 = GameObject.FindGameObjectWithTag("Obj17");
        Obj18 = GameObject.FindGameObjectWithTag("Obj18");
        Obj19 = GameObject.FindGameObjectWithTag("Obj19");
        Obj20 = GameObject.FindGameObjectWithTag("Obj20");
        SaveCurrentTransformationOfObjects();
        goRuntimeList[0] = Obj00;
        goRuntimeList[1] = Obj01;
        goRuntimeList[2] = Obj02;
        goRuntimeList[3] = Obj03;
        goRuntimeList[4] = Obj04;
        goRuntimeList[5] = Obj05;
        goRuntimeList[6] = Obj06;
        goRuntimeList[7] = Obj07;
        goRuntimeList[8] = Obj08;
        goRuntimeList[9] = Obj09;
        goRuntimeList[10] = Obj10;
        goRuntimeList[11] = Obj11;
        goRuntimeList[12] = Obj12;
        goRuntimeList[13] = Obj13;
        goRuntimeList[14] = Obj14;
        goRuntimeList[15] = Obj15;
        goRuntimeList[16] = Obj16;
        goRuntimeList[17] = Obj17;
        goRuntimeList[18] = Obj18;
        goRuntimeList[19] = Obj19;
        goRuntimeList[20] = Obj20;
        isEditMode = true;
    }

    /// <summary>
    /// Per frame, in this order: a pause check, then the drag in edit mode, then either play-mode
    /// gravity or the marker sequence. The sequence sits in the else of the play-mode test, so it
    /// only advances while isEditMode is true.
    /// </summary>
    public void Update()
    {
        if (isShowRoomShowing) return;
        if (isEditMode && curSelectedObjID > 0)
        {
            // Parks each helper whose permission is off every frame, in case another code path
            // moved it into view.
            if (!enableEditScale) hideScalor();
            if (!enableEditMove) hideMover();
            if (!enableEditRotate) hideRotator();

            // Only one transform runs per frame. The drag flags are exclusive anyway, and the else
            // chain gives move, then rotate, then scale precedence if two were ever set.
            if (isEditMoveDown && enableEditMove) TransformMove();
            else if (isEditRotateDown && enableEditRotate) TransformRotate();
            else if (isEditScaleDown && enableEditScale) TransformScale();
        }

        if (!isEditMode)
        {
            // Play mode: each object with a rigidbody gets its vertical velocity reduced by
            // factorVelocity × deltaTime. Objects lacking a rigidbody or a tag are skipped
            // individually.
            GravVel = true;
            if (Obj00 && Obj00.transform.rigidbody)
            {
                // Read the whole velocity, change y, and write it back, because velocity is
                // returned as a struct copy.
                var velocity = Obj00.transform.rigidbody.velocity;
                velocity.y = Obj00.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj00.transform.rigidbody.velocity = velocity;
            }

            if (Obj01 && Obj01.transform.rigidbody && GravVel)
            {
                var velocity = Obj01.transform.rigidbody.velocity;
                velocity.y = Obj01.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj01.transform.rigidbody.velocity = velocity;
            }

            if (Obj02 && Obj02.transform.rigidbody && GravVel)
            {
                var velocity = Obj02.transform.rigidbody.velocity;
                velocity.y = Obj02.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj02.transform.rigidbody.velocity = velocity;
            }

            if (Obj03 && Obj03.transform.rigidbody && GravVel)
            {
                var velocity = Obj03.transform.rigidbody.velocity;
                velocity.y = Obj03.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj03.transform.rigidbody.velocity = velocity;
            }

            if (Obj04 && Obj04.transform.rigidbody && GravVel)
            {
                var velocity = Obj04.transform.rigidbody.velocity;
                velocity.y = Obj04.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj04.transform.rigidbody.velocity = velocity;
            }

            if (Obj05 && Obj05.transform.rigidbody && GravVel)
            {
                var velocity = Obj05.transform.rigidbody.velocity;
                velocity.y = Obj05.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj05.transform.rigidbody.velocity = velocity;
            }

            if (Obj06 && Obj06.transform.rigidbody && GravVel)
            {
                var velocity = Obj06.transform.rigidbody.velocity;
                velocity.y = Obj06.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj06.transform.rigidbody.velocity = velocity;
            }

            if (Obj07 && Obj07.transform.rigidbody && GravVel)
            {
                var velocity = Obj07.transform.rigidbody.velocity;
                velocity.y = Obj07.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj07.transform.rigidbody.velocity = velocity;
            }

            if (Obj08 && Obj08.transform.rigidbody && GravVel)
            {
                var velocity = Obj08.transform.rigidbody.velocity;
                velocity.y = Obj08.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj08.transform.rigidbody.velocity = velocity;
            }

            if (Obj09 && Obj09.transform.rigidbody && GravVel)
            {
                var velocity = Obj09.transform.rigidbody.velocity;
                velocity.y = Obj09.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj09.transform.rigidbody.velocity = velocity;
            }

            if (Obj10 && Obj10.transform.rigidbody && GravVel)
            {
                var velocity = Obj10.transform.rigidbody.velocity;
                velocity.y = Obj10.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj10.transform.rigidbody.velocity = velocity;
            }

            if (Obj11 && Obj11.transform.rigidbody && GravVel)
            {
                var velocity = Obj11.transform.rigidbody.velocity;
                velocity.y = Obj11.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj11.transform.rigidbody.velocity = velocity;
            }

            if (Obj12 && Obj12.transform.rigidbody && GravVel)
            {
                var velocity = Obj12.transform.rigidbody.velocity;
                velocity.y = Obj12.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj12.transform.rigidbody.velocity = velocity;
            }

            if (Obj13 && Obj13.transform.rigidbody && GravVel)
            {
                var velocity = Obj13.transform.rigidbody.velocity;
                velocity.y = Obj13.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj13.transform.rigidbody.velocity = velocity;
            }

            if (Obj14 && Obj14.transform.rigidbody && GravVel)
            {
                var velocity = Obj14.transform.rigidbody.velocity;
                velocity.y = Obj14.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj14.transform.rigidbody.velocity = velocity;
            }

            if (Obj15 && Obj15.transform.rigidbody && GravVel)
            {
                var velocity = Obj15.transform.rigidbody.velocity;
                velocity.y = Obj15.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj15.transform.rigidbody.velocity = velocity;
            }

            if (Obj16 && Obj16.transform.rigidbody && GravVel)
            {
                var velocity = Obj16.transform.rigidbody.velocity;
                velocity.y = Obj16.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj16.transform.rigidbody.velocity = velocity;
            }

            if (Obj17 && Obj17.transform.rigidbody && GravVel)
            {
                var velocity = Obj17.transform.rigidbody.velocity;
                velocity.y = Obj17.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj17.transform.rigidbody.velocity = velocity;
            }

            if (Obj18 && Obj18.transform.rigidbody && GravVel)
            {
                var velocity = Obj18.transform.rigidbody.velocity;
                velocity.y = Obj18.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj18.transform.rigidbody.velocity = velocity;
            }

            if (Obj19 && Obj19.transform.rigidbody && GravVel)
            {
                var velocity = Obj19.transform.rigidbody.velocity;
                velocity.y = Obj19.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj19.transform.rigidbody.velocity = velocity;
            }

            if (Obj20 && Obj20.transform.rigidbody && GravVel)
            {
                var velocity = Obj20.transform.rigidbody.velocity;
                velocity.y = Obj20.transform.rigidbody.velocity.y - factorVelocity * Time.deltaTime;
                Obj20.transform.rigidbody.velocity = velocity;
            }
        }
        else if (isAnimEditablesCurRunning && nAnimEditablesObjIDSubCount == 1)
        {
            // Picks the object the sequence is on. _checkExternEditables either moves the marker
            // over it or bumps nAnimEditablesObjID when the object lacks IdentityClick. An ID
            // outside 1 to 20, or one whose object is null, matches no branch, and the marker
            // stays where it is this frame.
            if (nAnimEditablesObjID == 1 && Obj01) _checkExternEditables(Obj01);
            else if (nAnimEditablesObjID == 2 && Obj02) _checkExternEditables(Obj02);
            else if (nAnimEditablesObjID == 3 && Obj03) _checkExternEditables(Obj03);
            else if (nAnimEditablesObjID == 4 && Obj04) _checkExternEditables(Obj04);
            else if (nAnimEditablesObjID == 5 && Obj05) _checkExternEditables(Obj05);
            else if (nAnimEditablesObjID == 6 && Obj06) _checkExternEditables(Obj06);
            else if (nAnimEditablesObjID == 7 && Obj07) _checkExternEditables(Obj07);
            else if (nAnimEditablesObjID == 8 && Obj08) _checkExternEditables(Obj08);
            else if (nAnimEditablesObjID == 9 && Obj09) _checkExternEditables(Obj09);
            else if (nAnimEditablesObjID == 10 && Obj10) _checkExternEditables(Obj10);
            else if (nAnimEditablesObjID == 11 && Obj11) _checkExternEditables(Obj11);
            else if (nAnimEditablesObjID == 12 && Obj12) _checkExternEditables(Obj12);
            else if (nAnimEditablesObjID == 13 && Obj13) _checkExternEditables(Obj13);
            else if (nAnimEditablesObjID == 14 && Obj14) _checkExternEditables(Obj14);
            else if (nAnimEditablesObjID == 15 && Obj15) _checkExternEditables(Obj15);
            else if (nAnimEditablesObjID == 16 && Obj16) _checkExternEditables(Obj16);
            else if (nAnimEditablesObjID == 17 && Obj17) _checkExternEditables(Obj17);
            else if (nAnimEditablesObjID == 18 && Obj18) _checkExternEditables(Obj18);
            else if (nAnimEditablesObjID == 19 && Obj19) _checkExternEditables(Obj19);
            else if (nAnimEditablesObjID == 20 && Obj20) _checkExternEditables(Obj20);
        }
    }

    /// <summary>
    /// Scales only the x axis of the selected object from the horizontal mouse delta. The delta is
    /// negated, so dragging right shrinks the object. Example: the mouse moves 2 pixels left, so
    /// deltaCX is -2 and scale.x grows by 2 × 10 = 20. The result is clamped to the range
    /// MinScaleUserObject to MaxScaleUserObject, and sound 16 plays whenever a clamp applies.
    /// </summary>
    public void TransformScale()
    {
        if (!enableTransform) return;
        deltaCX = Input.mousePosition.x - lastMouseDownX;
        lastMouseDownX = Input.mousePosition.x;
        {
            GameObject selectedObj = GetGameObjectByID(curSelectedObjID);
            if (selectedObj != null)
            {
                Vector3 scale = selectedObj.transform.localScale;
                // Example at the bound: localScale.x is 20 and the mouse moves 1 pixel left,
                // giving 30. The check below resets it to 25 and plays the sound.
                scale.x = selectedObj.transform.localScale.x + -deltaCX * factorUserScale;
                selectedObj.transform.localScale = scale;
                // Written as negated comparisons, so a NaN scale also enters this branch and is
                // replaced by the maximum.
                if (!(selectedObj.transform.localScale.x <= MaxScaleUserObject))
                {
                    Vector3 maxScale = selectedObj.transform.localScale;
                    maxScale.x = MaxScaleUserObject;
                    selectedObj.transform.localScale = maxScale;
                    // The sound manager is looked up by tag each time a clamp applies; it is not
                    // cached between frames.
                    goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
                    if (goSoundManager == null) Debug.Log("Globals(1180): kein Soundmanager gefunden");
                    soundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;
                    soundManager.PlaySound(16);
                }

                if (!(selectedObj.transform.localScale.x >= MinScaleUserObject))
                {
                    Vector3 minScale = selectedObj.transform.localScale;
                    minScale.x = MinScaleUserObject;
                    selectedObj.transform.localScale = minScale;
                    goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
                    if (goSoundManager == null) Debug.Log("Globals(1180): kein Soundmanager gefunden");
                    soundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;
                    soundManager.PlaySound(16);
                }

                // Zeroes the velocities of the object and all three helpers so that physics adds
                // no drift to what the mouse set. Saving the snapshot afterwards makes each drag
                // frame the new pose that Load restores.
                selectedObj.rigidbody.angularVelocity = Vector3.zero;
                selectedObj.rigidbody.velocity = Vector3.zero;
                ObjEditMover.rigidbody.angularVelocity = Vector3.zero;
                ObjEditMover.rigidbody.velocity = Vector3.zero;
                ObjEditRotator.rigidbody.angularVelocity = Vector3.zero;
                ObjEditRotator.rigidbody.velocity = Vector3.zero;
                ObjEditScalor.rigidbody.angularVelocity = Vector3.zero;
                ObjEditScalor.rigidbody.velocity = Vector3.zero;
                SaveCurrentTransformationOfObjects();
            }
        }
    }

    /// <summary>
    /// Moves the selected object in x and y by the mouse delta divided by the factor, then clamps
    /// both coordinates to -120 to 120. The helpers follow so they stay on the object. Example:
    /// with the camera state not 2, a 40 pixel move right shifts x by 40 / 20 = 2. With state 2 it
    /// shifts by 40 / 100 = 0.4.
    /// </summary>
    public void TransformMove()
    {
        if (!enableTransform) return;
        deltaCX = Input.mousePosition.x - lastMouseDownX;
        deltaCY = Input.mousePosition.y - lastMouseDownY;
        lastMouseDownX = Input.mousePosition.x;
        lastMouseDownY = Input.mousePosition.y;
        factor = factorUserMove;
        // MenueMain._stateCamSmoth is read without a null-style check; it is a static value of
        // another class.
        if (MenueMain._stateCamSmoth == 2) factor *= factorNearCamMove;
        deltaCX /= factor;
        deltaCY /= factor;
        {
            GameObject selectedObj = GetGameObjectByID(curSelectedObjID);
            if (selectedObj != null)
            {
                Vector3 positionMovedX = selectedObj.transform.position;
                // x and y are written in two separate assignments. The second reads back the
                // position that already holds the new x, so both changes stick.
                positionMovedX.x = selectedObj.transform.position.x + deltaCX;
                selectedObj.transform.position = positionMovedX;
                Vector3 positionMovedY = selectedObj.transform.position;
                positionMovedY.y = selectedObj.transform.position.y + deltaCY;
                selectedObj.transform.position = positionMovedY;
                // else-if is enough because one value cannot pass both bounds. As with scaling,
                // the negated test sends NaN to the upper bound of 120.
                if (!(selectedObj.transform.position.x < 120))
                {
                    Vector3 positionMaxX = selectedObj.transform.position;
                    positionMaxX.x = 120;
                    selectedObj.transform.position = positionMaxX;
                }
                else if (!(selectedObj.transform.position.x > -120))
                {
                    Vector3 positionMinX = selectedObj.transform.position;
                    positionMinX.x = -120;
                    selectedObj.transform.position = positionMinX;
                }

                if (!(selectedObj.transform.position.y < 120))
                {
                    Vector3 positionMaxY = selectedObj.transform.position;
                    positionMaxY.y = 120;
                    selectedObj.transform.position = positionMaxY;
                }
                else if (!(selectedObj.transform.position.y > -120))
                {
                    Vector3 positionMinY = selectedObj.transform.position;
                    positionMinY.y = -120;
                    selectedObj.transform.position = positionMinY;
                }

                {
                    // If the object carries HoldPositionExtended, its hold_position_x_val and
                    // hold_position_y_val are overwritten with the clamped coordinates. Those
                    // fields then match the dragged place.
                    HoldPositionExtended holdPosition = selectedObj.GetComponent("HoldPositionExtended") as HoldPositionExtended;
                    if (holdPosition)
                    {
                        holdPosition.hold_position_x_val = selectedObj.transform.position.x;
                        holdPosition.hold_position_y_val = selectedObj.transform.position.y;
                    }
                }
                {
                    // Helpers copy only x and y, so the z offset given when they were shown
                    // remains.
                    Vector3 moverPositionX = ObjEditMover.transform.position;
                    moverPositionX.x = selectedObj.transform.position.x;
                    ObjEditMover.transform.position = moverPositionX;
                    Vector3 rotatorPositionX = ObjEditRotator.transform.position;
                    rotatorPositionX.x = selectedObj.transform.position.x;
                    ObjEditRotator.transform.position = rotatorPositionX;
                    Vector3 scalorPositionX = ObjEditScalor.transform.position;
                    scalorPositionX.x = selectedObj.transform.position.x;
                    ObjEditScalor.transform.position = scalorPositionX;
                    Vector3 moverPositionY = ObjEditMover.transform.position;
                    moverPositionY.y = selectedObj.transform.position.y;
                    ObjEditMover.transform.position = moverPositionY;
                    Vector3 rotatorPositionY = ObjEditRotator.transform.position;
                    rotatorPositionY.y = selectedObj.transform.position.y;
                    ObjEditRotator.transform.position = rotatorPositionY;
                    Vector3 scalorPositionY = ObjEditScalor.transform.position;
                    scalorPositionY.y = selectedObj.transform.position.y;
                    ObjEditScalor.transform.position = scalorPositionY;
                }

                selectedObj.rigidbody.angularVelocity = Vector3.zero;
                selectedObj.rigidbody.velocity = Vector3.zero;
                ObjEditMover.rigidbody.angularVelocity = Vector3.zero;
                ObjEditMover.rigidbody.velocity = Vector3.zero;
                ObjEditRotator.rigidbody.angularVelocity = Vector3.zero;
                ObjEditRotator.rigidbody.velocity = Vector3.zero;
                ObjEditScalor.rigidbody.angularVelocity = Vector3.zero;
                ObjEditScalor.rigidbody.velocity = Vector3.zero;
                SaveCurrentTransformationOfObjects();
            }
        }
    }

    /// <summary>
    /// Rotates the selected object by adding a scaled vertical mouse delta directly to the
    /// quaternion's z component, then clamps that component to ±RotationMaxPerFrame, playing sound
    /// 16 on a clamp. Example: the mouse moves 10 pixels up, the camera state is not 2, and
    /// deltaTime is 0.02, so 10 × 0.7 × 0.02 × 0.31 = 0.0434 is added. With state 2 the amount is
    /// 10 / 5 × 0.02 × 0.31 = 0.0124.
    /// </summary>
    public void TransformRotate()
    {
        if (!enableTransform) return;
        deltaCY = Input.mousePosition.y - lastMouseDownY;
        lastMouseDownY = Input.mousePosition.y;
        {
            GameObject selectedObj = GetGameObjectByID(curSelectedObjID);
            if (selectedObj != null)
            {
                factor = factorUserMove;
                if (MenueMain._stateCamSmoth == 2) deltaCY /= factorNearCamMove;
                else deltaCY *= 0.7f;
                // Multiplying by deltaTime makes the same pixel delta rotate less at high frame
                // rates; the mouse delta itself is already per frame.
                deltaCY = deltaCY * Time.deltaTime * 0.31f;
                Quaternion rotation = selectedObj.transform.rotation;
                rotation.z = selectedObj.transform.rotation.z + deltaCY;
                selectedObj.transform.rotation = rotation;
                // The negated tests send a NaN z to the upper bound, as in TransformScale.
                if (!(selectedObj.transform.rotation.z <= RotationMaxPerFrame))
                {
                    Quaternion maxRotation = selectedObj.transform.rotation;
                    maxRotation.z = RotationMaxPerFrame;
                    selectedObj.transform.rotation = maxRotation;
                    goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
                    if (goSoundManager == null) Debug.Log("Globals(1180): kein Soundmanager gefunden");
                    soundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;
                    soundManager.PlaySound(16);
                }

                if (!(selectedObj.transform.rotation.z >= -RotationMaxPerFrame))
                {
                    Quaternion minRotation = selectedObj.transform.rotation;
                    minRotation.z = -RotationMaxPerFrame;
                    selectedObj.transform.rotation = minRotation;
                    goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
                    if (goSoundManager == null) Debug.Log("Globals(1180): kein Soundmanager gefunden");
                    soundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;
                    soundManager.PlaySound(16);
                }

                {
                    // If the object carries CheckRotationExtra, its rotation_z_cur_val gets the
                    // clamped quaternion z so that the component sees the edited value.
                    CheckRotationExtra rotationCheck = selectedObj.GetComponent("CheckRotationExtra") as CheckRotationExtra;
                    if (rotationCheck) rotationCheck.rotation_z_cur_val = selectedObj.transform.rotation.z;
                }
                // Velocities are zeroed and the snapshot is saved for the same reason as in the
                // other two transforms.
                selectedObj.rigidbody.angularVelocity = Vector3.zero;
                selectedObj.rigidbody.velocity = Vector3.zero;
                ObjEditMover.rigidbody.angularVelocity = Vector3.zero;
                ObjEditMover.rigidbody.velocity = Vector3.zero;
                ObjEditRotator.rigidbody.angularVelocity = Vector3.zero;
                ObjEditRotator.rigidbody.velocity = Vector3.zero;
                ObjEditScalor.rigidbody.angularVelocity = Vector3.zero;
                ObjEditScalor.rigidbody.velocity = Vector3.zero;
                SaveCurrentTransformationOfObjects();
            }
        }
    }

    /// <summary>
    /// Maps an ID to its entry in goRuntimeList. 0 and values above 20 give null, so Obj00 and the
    /// end value 21 are never returned. Negative IDs are not filtered and index the array directly,
    /// so callers pass only IDs from 0 upward; OnPOSTMouseDown sends only 1 to 20 here.
    /// </summary>
    public static GameObject GetGameObjectByID(int objID)
    {
        if (objID == 0 || objID > 20) return null;
        return goRuntimeList[objID];
    }

    /// <summary>
    /// Returns a fixed negative distance for the object with the given ID, matched by its exact
    /// name. The tests run in order and the first match wins. A null object, ID 0, ID above 20, or
    /// an unlisted name gives the default -20.8. Example: an object named "Brett" gives -6.16.
    /// </summary>
    public static float GetCamDistanceNearByID(int objID)
    {
        {
            GameObject obj = GetGameObjectByID(objID);
            if (obj)
            {
                if (obj.name == "Brett") return -6.16f;
                if (obj.name == "Balken-Kurz") return -5.8f;
                if (obj.name == "Wandhalter-Fix") return -20.8f;
                if (obj.name == "Sprungblech") return -20.8f;
                if (obj.name == "Schiene-90-INNEN") return -20.8f;
                if (obj.name == "Balken-000") return -5.8f;
                if (obj.name == "Schiene-Fix") return -25.8f;
                if (obj.name == "Rolle") return -20.8f;
                if (obj.name == "Rad") return -20.8f;
                if (obj.name == "Schiene-Right-Fix") return -20.8f;
                if (obj.name == "Schiene-Left-Fix") return -20.8f;
                if (obj.name == "FB-Sender") return -20.8f;
                if (obj.name == "Holzbole") return -5.8f;
                if (obj.name == "2Ball") return -5.8f;
                if (obj.name == "BALLKANONE") return -20.8f;
                if (obj.name == "Kunststoff-Zielplatte") return -20.8f;
            }

            return -20.8f;
        }
    }

    /// <summary>
    /// Counterpart of GetCamDistanceNearByID with the same name list and fallbacks, but with more
    /// negative values. "Brett" gives -10.8, and the default is -40.8.
    /// </summary>
    public static float GetCamDistanceFarByID(int objID)
    {
        {
            GameObject obj = GetGameObjectByID(objID);
            if (obj)
            {
                if (obj.name == "Brett") return -10.8f;
                if (obj.name == "Balken-Kurz") return -10.8f;
                if (obj.name == "Wandhalter-Fix") return -40.8f;
                if (obj.name == "Sprungblech") return -40.8f;
                if (obj.name == "Schiene-90-INNEN") return -40.8f;
                if (obj.name == "Balken-000") return -10.8f;
                if (obj.name == "Schiene-Fix") return -40.8f;
                if (obj.name == "Rolle") return -40.8f;
                if (obj.name == "Rad") return -40.8f;
                if (obj.name == "Schiene-Right-Fix") return -40.8f;
                if (obj.name == "Schiene-Left-Fix") return -40.8f;
                if (obj.name == "FB-Sender") return -40.8f;
                if (obj.name == "Holzbole") return -10.8f;
                if (obj.name == "2Ball") return -10.8f;
                if (obj.name == "BALLKANONE") return -40.8f;
                if (obj.name == "Kunststoff-Zielplatte") return -40.8f;
            }

            return -40.8f;
        }
    }

    /// <summary>
    /// Writes a fixed log line only; it reads and changes no state.
    /// </summary>
    public static void TestCom()
    {
        Debug.Log("TestCom(): Funktion Globals.TestCom() funktioniert!");
    }

    /// <summary>
    /// Stores the helpers first, then objects 0 to 20, each into its own slot. A null object is
    /// skipped, so its slot keeps whatever it held before. It is called from Start and from every
    /// Transform method.
    /// </summary>
    public static void SaveCurrentTransformationOfObjects()
    {
        if (ObjEditMover != null) transformStorageObjEditMover.StoreFromGameObject(ObjEditMover);
        if (ObjEditRotator != null) transformStorageObjEditRotator.StoreFromGameObject(ObjEditRotator);
        if (ObjEditScalor != null) transformStorageObjEditScalor.StoreFromGameObject(ObjEditScalor);
        if (Obj00 != null) transformStorageObj00.StoreFromGameObject(Obj00);
        if (Obj01 != null) transformStorageObj01.StoreFromGameObject(Obj01);
        if (Obj02 != null) transformStorageObj02.StoreFromGameObject(Obj02);
        if (Obj03 != null) transformStorageObj03.StoreFromGameObject(Obj03);
        if (Obj04 != null) transformStorageObj04.StoreFromGameObject(Obj04);
        if (Obj05 != null) transformStorageObj05.StoreFromGameObject(Obj05);
        if (Obj06 != null) transformStorageObj06.StoreFromGameObject(Obj06);
        if (Obj07 != null) transformStorageObj07.StoreFromGameObject(Obj07);
        if (Obj08 != null) transformStorageObj08.StoreFromGameObject(Obj08);
        if (Obj09 != null) transformStorageObj09.StoreFromGameObject(Obj09);
        if (Obj10 != null) transformStorageObj10.StoreFromGameObject(Obj10);
        if (Obj11 != null) transformStorageObj11.StoreFromGameObject(Obj11);
        if (Obj12 != null) transformStorageObj12.StoreFromGameObject(Obj12);
        if (Obj13 != null) transformStorageObj13.StoreFromGameObject(Obj13);
        if (Obj14 != null) transformStorageObj14.StoreFromGameObject(Obj14);
        if (Obj15 != null) transformStorageObj15.StoreFromGameObject(Obj15);
        if (Obj16 != null) transformStorageObj16.StoreFromGameObject(Obj16);
        if (Obj17 != null) transformStorageObj17.StoreFromGameObject(Obj17);
        if (Obj18 != null) transformStorageObj18.StoreFromGameObject(Obj18);
        if (Obj19 != null) transformStorageObj19.StoreFromGameObject(Obj19);
        if (Obj20 != null) transformStorageObj20.StoreFromGameObject(Obj20);
    }

    /// <summary>
    /// Copies each slot back onto its object, using the same null skipping and order as the save.
    /// Only what TransformStorage stored is restored, and an object that was null at the last save
    /// gets its older snapshot.
    /// </summary>
    public static void LoadSavedTransformationOfObjects()
    {
        if (ObjEditMover != null) transformStorageObjEditMover.CopyStorageToGameObject(ObjEditMover);
        if (ObjEditRotator != null) transformStorageObjEditRotator.CopyStorageToGameObject(ObjEditRotator);
        if (ObjEditScalor != null) transformStorageObjEditScalor.CopyStorageToGameObject(ObjEditScalor);
        if (Obj00 != null) transformStorageObj00.CopyStorageToGameObject(Obj00);
        if (Obj01 != null) transformStorageObj01.CopyStorageToGameObject(Obj01);
        if (Obj02 != null) transformStorageObj02.CopyStorageToGameObject(Obj02);
        if (Obj03 != null) transformStorageObj03.CopyStorageToGameObject(Obj03);
        if (Obj04 != null) transformStorageObj04.CopyStorageToGameObject(Obj04);
        if (Obj05 != null) transformStorageObj05.CopyStorageToGameObject(Obj05);
        if (Obj06 != null) transformStorageObj06.CopyStorageToGameObject(Obj06);
        if (Obj07 != null) transformStorageObj07.CopyStorageToGameObject(Obj07);
        if (Obj08 != null) transformStorageObj08.CopyStorageToGameObject(Obj08);
        if (Obj09 != null) transformStorageObj09.CopyStorageToGameObject(Obj09);
        if (Obj10 != null) transformStorageObj10.CopyStorageToGameObject(Obj10);
        if (Obj11 != null) transformStorageObj11.CopyStorageToGameObject(Obj11);
        if (Obj12 != null) transformStorageObj12.CopyStorageToGameObject(Obj12);
        if (Obj13 != null) transformStorageObj13.CopyStorageToGameObject(Obj13);
        if (Obj14 != null) transformStorageObj14.CopyStorageToGameObject(Obj14);
        if (Obj15 != null) transformStorageObj15.CopyStorageToGameObject(Obj15);
        if (Obj16 != null) transformStorageObj16.CopyStorageToGameObject(Obj16);
        if (Obj17 != null) transformStorageObj17.CopyStorageToGameObject(Obj17);
        if (Obj18 != null) transformStorageObj18.CopyStorageToGameObject(Obj18);
        if (Obj19 != null) transformStorageObj19.CopyStorageToGameObject(Obj19);
        if (Obj20 != null) transformStorageObj20.CopyStorageToGameObject(Obj20);
    }

    /// <summary>
    /// Switches one object between play (setting true) and editing (setting false). Play turns
    /// rigidbody gravity on. Editing turns it off and zeroes the velocities of the object and all
    /// three helpers. If the object has IdentityClick with mustReverseAnimByStop set, editing plays
    /// its two named animations on the tagged targets backwards at speed -1. Play stops them and
    /// resets their speed to 1 without playing them. isEditMode is written only when obj is
    /// non-null.
    /// </summary>
    public static void SetActivityObject(bool setting, GameObject obj)
    {
        if (obj != null)
        {
            if (obj.rigidbody != null) obj.rigidbody.useGravity = setting;
            if (!setting)
            {
                if (obj.rigidbody != null) obj.rigidbody.angularVelocity = Vector3.zero;
                if (obj.rigidbody != null) obj.rigidbody.velocity = Vector3.zero;
                ObjEditMover.rigidbody.angularVelocity = Vector3.zero;
                ObjEditMover.rigidbody.velocity = Vector3.zero;
                ObjEditRotator.rigidbody.angularVelocity = Vector3.zero;
                ObjEditRotator.rigidbody.velocity = Vector3.zero;
                ObjEditScalor.rigidbody.angularVelocity = Vector3.zero;
                ObjEditScalor.rigidbody.velocity = Vector3.zero;
                {
                    GameObject reverseTarget = null;
                    // The component is fetched through typeof and cast. When it is missing, the
                    // test below is false and no animation is touched.
                    IdentityClick identity = (IdentityClick) obj.gameObject.GetComponent(typeof(IdentityClick));
                    if (identity && identity.mustReverseAnimByStop)
                    {
                        reverseTarget = GameObject.FindGameObjectWithTag(identity.mustRev1ObjID_Tag);
                        if (reverseTarget != null)
                        {
                            reverseTarget.animation.Stop(identity.mustRev1ObjID_AniName);
                            // Speed -1 runs the named clip backwards. Stop comes first so Play
                            // starts that clip afresh rather than continuing the running one.
                            reverseTarget.animation[identity.mustRev1ObjID_AniName].speed = -1;
                            reverseTarget.animation.Play(identity.mustRev1ObjID_AniName);
                        }

                        reverseTarget = GameObject.FindGameObjectWithTag(identity.mustRev2ObjID_Tag);
                        if (reverseTarget != null)
                        {
                            reverseTarget.animation.Stop(identity.mustRev2ObjID_AniName);
                            reverseTarget.animation[identity.mustRev2ObjID_AniName].speed = -1;
                            reverseTarget.animation.Play(identity.mustRev2ObjID_AniName);
                        }
                    }
                }
            }
            else
            {
                {
                    GameObject reverseTarget = null;
                    IdentityClick identity = (IdentityClick) obj.gameObject.GetComponent(typeof(IdentityClick));
                    if (identity && identity.mustReverseAnimByStop)
                    {
                        reverseTarget = GameObject.FindGameObjectWithTag(identity.mustRev1ObjID_Tag);
                        if (reverseTarget != null)
                        {
                            reverseTarget.animation.Stop(identity.mustRev1ObjID_AniName);
                            // Back to forward speed, but Play is not called, so the clip stays
                            // stopped until something else starts it.
                            reverseTarget.animation[identity.mustRev1ObjID_AniName].speed = 1;
                        }

                        reverseTarget = GameObject.FindGameObjectWithTag(identity.mustRev2ObjID_Tag);
                        if (reverseTarget != null)
                        {
                            reverseTarget.animation.Stop(identity.mustRev2ObjID_AniName);
                            reverseTarget.animation[identity.mustRev2ObjID_AniName].speed = 1;
                        }
                    }
                }
            }

            // Every non-null object rewrites this, so after SetActivityObjects it holds !setting
            // if at least one object exists, and is unchanged if none do.
            isEditMode = !setting;
        }
    }

    /// <summary>
    /// Applies the same setting to all twenty-one objects; null entries are skipped inside
    /// SetActivityObject. With setting false, the helper velocities are zeroed once per existing
    /// object, which only repeats the same write.
    /// </summary>
    public static void SetActivityObjects(bool setting)
    {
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
    /// Ends any drag only when the release reports a code of 0 or less, that is, a handle or the
    /// background. Releasing over an object with a positive ID leaves the drag flags as they were.
    /// </summary>
    public static void OnPOSTMouseUp(int objID)
    {
        if (objID <= 0)
        {
            isEditMoveDown = false;
            isEditRotateDown = false;
            isEditScaleDown = false;
            isMouseUserPerspective = false;
        }
    }

    /// <summary>
    /// Hiding moves each helper to the world origin and stops its animation; none of them is
    /// deactivated.
    /// </summary>
    public static void hideEditHelpers()
    {
        hideMover();
        hideRotator();
        hideScalor();
    }

    private static void hideMover()
    {
        if (ObjEditMover)
        {
            ObjEditMover.transform.position = Vector3.zero;
            if (ObjEditMover.animation) ObjEditMover.animation.Stop();
        }
    }

    private static void hideRotator()
    {
        if (ObjEditRotator)
        {
            ObjEditRotator.transform.position = Vector3.zero;
            if (ObjEditRotator.animation) ObjEditRotator.animation.Stop();
        }
    }

    private static void hideScalor()
    {
        if (ObjEditScalor)
        {
            ObjEditScalor.transform.position = Vector3.zero;
            if (ObjEditScalor.animation) ObjEditScalor.animation.Stop();
        }
    }

    /// <summary>
    /// Dispatches a mouse-down by code. -1 is the background and clears the selection, -2 starts a
    /// move drag, -3 a rotate drag, -4 a scale drag, and 1 to 20 select that object. Any other
    /// code, including 0, goes to noSelection, which also ends edit mode. Level ID -2 ignores every
    /// click. Outside edit mode only -1 is handled, and every other code calls noSelection. The
    /// handle codes return early when MenueMain.enableShowGUI is false, but by then the three
    /// permissions have already been overwritten.
    /// </summary>
    public static void OnPOSTMouseDown(int objID, bool enableScale, bool enableMove, bool enableRotate)
    {
        if (MenueMain._curLevelID == -2) return;
        if (isEditMode || objID == -1)
        {
            enableEditMove = enableMove;
            enableEditScale = enableScale;
            enableEditRotate = enableRotate;
            {
                GameObject selectedObj = null;
                if (objID == -1)
                {
                    // A background click sets the ID to 0, not -1, so edit mode stays on and
                    // Update simply stops dragging. Recording position and time marks where this
                    // click started.
                    curSelectedObjID = 0;
                    hideEditHelpers();
                    isEditMoveDown = false;
                    isEditRotateDown = false;
                    isEditScaleDown = false;
                    lastMouseDownX = Input.mousePosition.x;
                    lastMouseDownY = Input.mousePosition.y;
                    lastMouseDownTime = Time.realtimeSinceStartup;
                    isMouseUserPerspective = true;
                }
                else if (objID == -2)
                {
                    if (!MenueMain.enableShowGUI) return;
                    // The click position is stored so the first drag frame measures from the click
                    // itself. The other two helpers are parked, leaving only the mover visible.
                    lastMouseDownX = Input.mousePosition.x;
                    lastMouseDownY = Input.mousePosition.y;
                    isEditRotateDown = false;
                    hideRotator();
                    isEditScaleDown = false;
                    hideScalor();
                    isEditMoveDown = true;
                }
                else if (objID == -3)
                {
                    if (!MenueMain.enableShowGUI) return;
                    lastMouseDownX = Input.mousePosition.x;
                    lastMouseDownY = Input.mousePosition.y;
                    isEditMoveDown = false;
                    hideMover();
                    isEditScaleDown = false;
                    hideScalor();
                    isEditRotateDown = true;
                }
                else if (objID == -4)
                {
                    if (!MenueMain.enableShowGUI) return;
                    lastMouseDownX = Input.mousePosition.x;
                    lastMouseDownY = Input.mousePosition.y;
                    isEditMoveDown = false;
                    hideMover();
                    isEditRotateDown = false;
                    hideRotator();
                    isEditScaleDown = true;
                }
                else if (objID >= 1 && objID <= 20)
                {
                    // The ID is in range here, so GetGameObjectByID returns the slot's object,
                    // which may still be null for an unused tag.
                    selectedObj = GetGameObjectByID(objID);
                    _helpExtern(selectedObj, objID);
                }
                else
                {
                    Debug.Log("NoSelectionMove");
                    noSelection();
                }

                return;
            }
        }
        else
        {
            noSelection();
            return;
        }
    }

    /// <summary>
    /// Full reset: no drag, no permissions, selection -1, helpers parked, and isEditMode false.
    /// Update then runs the play-mode gravity branch until something sets edit mode again.
    /// </summary>
    private static void noSelection()
    {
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
    /// Selects an object, but only while MenueMain.enableShowGUI is true; otherwise the call leaves
    /// all state untouched. Drag flags are cleared so a new drag must begin on a handle. Only the
    /// helpers allowed by the current permissions are shown. With a null obj, each shown helper
    /// keeps its x and y, and only its z drops by spaceEdits.
    /// </summary>
    private static void _helpExtern(GameObject obj, int ObjID)
    {
        if (!MenueMain.enableShowGUI) return;
        curSelectedObjID = ObjID;
        isEditMoveDown = false;
        isEditRotateDown = false;
        isEditScaleDown = false;
        isMouseUserPerspective = false;
        if (enableEditMove) ShowSetEditMover(obj);
        if (enableEditRotate) ShowSetEditRotator(obj);
        if (enableEditScale) ShowSetEditScalor(obj);
    }

    /// <summary>
    /// Leaving edit mode parks the helpers, freezes their rotation and clears the drag flags.
    /// Entering edit mode only sets the flag, and the helpers reappear on the next object
    /// selection.
    /// </summary>
    public static void SetEditMode(bool setMode)
    {
        isEditMode = setMode;
        if (!setMode)
        {
            ObjEditMover.transform.position = Vector3.zero;
            ObjEditRotator.transform.position = Vector3.zero;
            ObjEditScalor.transform.position = Vector3.zero;
            ObjEditMover.rigidbody.freezeRotation = true;
            ObjEditRotator.rigidbody.freezeRotation = true;
            ObjEditScalor.rigidbody.freezeRotation = true;
            isEditMoveDown = false;
            isEditRotateDown = false;
            isEditScaleDown = false;
        }
    }

    /// <summary>
    /// Places the mover on the selected object: it copies x, y and z, plays any animation it has,
    /// and then pulls z back by spaceEdits. Example: an object at z 0 puts the mover at z -3.5. The
    /// offset, the zeroed velocities and the frozen rotation apply even when objSelected is null.
    /// </summary>
    public static void ShowSetEditMover(GameObject objSelected)
    {
        if (objSelected)
        {
            {
                Vector3 withX = ObjEditMover.transform.position;
                withX.x = objSelected.transform.position.x;
                ObjEditMover.transform.position = withX;
                {
                    Vector3 withY = ObjEditMover.transform.position;
                    withY.y = objSelected.transform.position.y;
                    ObjEditMover.transform.position = withY;
                    Vector3 withZ = ObjEditMover.transform.position;
                    withZ.z = objSelected.transform.position.z;
                    ObjEditMover.transform.position = withZ;
                    if (ObjEditMover.animation) ObjEditMover.animation.Play();
                }
            }
        }

        Vector3 withOffset = ObjEditMover.transform.position;
        withOffset.z = ObjEditMover.transform.position.z - spaceEdits;
        ObjEditMover.transform.position = withOffset;
        ObjEditMover.rigidbody.angularVelocity = Vector3.zero;
        ObjEditMover.rigidbody.velocity = Vector3.zero;
        ObjEditMover.rigidbody.freezeRotation = true;
    }

    /// <summary>
    /// Like ShowSetEditMover, and it also copies the object's quaternion z component so the handle
    /// shows the current tilt.
    /// </summary>
    public static void ShowSetEditRotator(GameObject objSelected)
    {
        if (objSelected)
        {
            {
                Vector3 withX = ObjEditRotator.transform.position;
                withX.x = objSelected.transform.position.x;
                ObjEditRotator.transform.position = withX;
                {
                    Vector3 withY = ObjEditRotator.transform.position;
                    withY.y = objSelected.transform.position.y;
                    ObjEditRotator.transform.position = withY;
                    Vector3 withZ = ObjEditRotator.transform.position;
                    withZ.z = objSelected.transform.position.z;
                    ObjEditRotator.transform.position = withZ;
                    Quaternion withRotationZ = ObjEditRotator.transform.rotation;
                    withRotationZ.z = objSelected.transform.rotation.z;
                    ObjEditRotator.transform.rotation = withRotationZ;
                    if (ObjEditRotator.animation) ObjEditRotator.animation.Play();
                }
            }
        }

        Vector3 withOffset = ObjEditRotator.transform.position;
        withOffset.z = ObjEditRotator.transform.position.z - spaceEdits;
        ObjEditRotator.transform.position = withOffset;
        ObjEditRotator.rigidbody.angularVelocity = Vector3.zero;
        ObjEditRotator.rigidbody.velocity = Vector3.zero;
        ObjEditRotator.rigidbody.freezeRotation = true;
    }

    /// <summary>
    /// Same placement as the rotator, including the copied quaternion z, for the scale handle.
    /// </summary>
    public static void ShowSetEditScalor(GameObject objSelected)
    {
        if (objSelected)
        {
            {
                Vector3 withX = ObjEditScalor.transform.position;
                withX.x = objSelected.transform.position.x;
                ObjEditScalor.transform.position = withX;
                {
                    Vector3 withY = ObjEditScalor.transform.position;
                    withY.y = objSelected.transform.position.y;
                    ObjEditScalor.transform.position = withY;
                    Vector3 withZ = ObjEditScalor.transform.position;
                    withZ.z = objSelected.transform.position.z;
                    ObjEditScalor.transform.position = withZ;
                    Quaternion withRotationZ = ObjEditScalor.transform.rotation;
                    withRotationZ.z = objSelected.transform.rotation.z;
                    ObjEditScalor.transform.rotation = withRotationZ;
                    if (ObjEditScalor.animation) ObjEditScalor.animation.Play();
                }
            }
        }

        Vector3 withOffset = ObjEditScalor.transform.position;
        withOffset.z = ObjEditScalor.transform.position.z - spaceEdits;
        ObjEditScalor.transform.position = withOffset;
        ObjEditScalor.rigidbody.angularVelocity = Vector3.zero;
        ObjEditScalor.rigidbody.velocity = Vector3.zero;
        ObjEditScalor.rigidbody.freezeRotation = true;
    }

    /// <summary>
    /// Blocks all three Transform methods until EnableTransform is called; selection and flags keep
    /// working.
    /// </summary>
    public static void DisableTransform()
    {
        enableTransform = false;
    }

    public static void EnableTransform()
    {
        enableTransform = true;
    }

    /// <summary>
    /// Has an empty body, so calling it has no effect.
    /// </summary>
    public static void DoPreStartProof()
    {
    }

    /// <summary>
    /// Starts the marker sequence unless it is already running, which keeps a second call from
    /// pulling the marker another 10 units. It resets both counters to 1, then moves the marker
    /// back by 10 on z, undoing Start's push, and plays its animation. The marker's animation
    /// component must exist, because it is used without a check.
    /// </summary>
    public static void PlayAniEditables()
    {
        if (!isAnimEditablesCurRunning)
        {
            isAnimEditablesCurRunning = true;
            nAnimEditablesObjID = 1;
            nAnimEditablesObjIDSubCount = 1;
            if (ObjEditable)
            {
                Vector3 position = ObjEditable.transform.position;
                position.z = ObjEditable.transform.position.z - 10;
                ObjEditable.transform.position = position;
                ObjEditable.animation.Play();
            }
        }
    }

    /// <summary>
    /// Ends the sequence, resets both counters, pushes the marker 10 back along +z, stops its
    /// animation, and plays sound 10. It does not check isAnimEditablesCurRunning, so each call
    /// moves the marker a further 10 units.
    /// </summary>
    public static void StopAniEditables()
    {
        isAnimEditablesCurRunning = false;
        nAnimEditablesObjID = 1;
        nAnimEditablesObjIDSubCount = 1;
        if (ObjEditable)
        {
            Vector3 position = ObjEditable.transform.position;
            position.z = ObjEditable.transform.position.z + 10;
            ObjEditable.transform.position = position;
            ObjEditable.animation.Stop();
        }

        GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
        if (go == null) Debug.Log("Globals(1180): kein Soundmanager gefunden");
        SoundManager sm = go.GetComponent("SoundManager") as SoundManager;
        sm.PlaySound(10);
    }

    /// <summary>
    /// Advances the sequence on every second call. A sub-count of 1 becomes 2. At 2 it returns to
    /// 1, and the current ID is tested against MenueMain._numbersOfEditables before moving on.
    /// Example with _numbersOfEditables 5 and all objects present: from ID 5 the test fails and the
    /// ID becomes 6. On the next round 6 &gt; 5, so the sequence stops, meaning ID 6 is visited
    /// before it ends.
    /// </summary>
    public static void OnAniEditablesObjSubCount()
    {
        if (nAnimEditablesObjIDSubCount < 2) nAnimEditablesObjIDSubCount++;
        else
        {
            nAnimEditablesObjIDSubCount = 1;
            if (nAnimEditablesObjID > MenueMain._numbersOfEditables || nAnimEditablesObjID <= 0)
            {
                nAnimEditablesObjID = 1;
                nAnimEditablesObjIDSubCount = 1;
                StopAniEditables();
            }
            else nAnimEditablesObjID = _GetNextValidObjID(nAnimEditablesObjID);
        }
    }

    /// <summary>
    /// Returns the smallest ID above curObjID whose object exists. It returns 21 when none does, or
    /// when curObjID is outside 1 to 19. Example: Obj04 is null and Obj05 exists, so 3 gives 5. The
    /// array is rebuilt on each call from the current fields so that index equals ID. At 21, Update
    /// matches no branch, and the marker stays put until OnAniEditablesObjSubCount stops the
    /// sequence.
    /// </summary>
    public static int _GetNextValidObjID(int curObjID)
    {
        if (curObjID < 1 || curObjID > 19) return 21;
        GameObject[] candidates =
        {
            Obj00, Obj01, Obj02, Obj03, Obj04, Obj05, Obj06, Obj07, Obj08, Obj09, Obj10,
            Obj11, Obj12, Obj13, Obj14, Obj15, Obj16, Obj17, Obj18, Obj19, Obj20
        };
        for (int objID = curObjID + 1; objID <= 20; objID++)
        {
            if (candidates[objID]) return objID;
        }

        return 21;
    }

    /// <summary>
    /// Starts the sequence only in edit mode and only when a marker was found.
    /// </summary>
    public static void ShowUserEditables()
    {
        if (isEditMode && ObjEditable) PlayAniEditables();
    }

    /// <summary>
    /// Looks for IdentityClick on the object or its children. If found, the marker's x and y are
    /// set to the object's, and its z is untouched. Otherwise the ID is incremented by one without
    /// skipping null slots. Update calls this each frame while the sub-count is 1, so objects
    /// without the component are passed over one per frame.
    /// </summary>
    private static void _checkExternEditables(GameObject go)
    {
        IdentityClick icl = (IdentityClick) go.GetComponentInChildren(typeof(IdentityClick));
        if (icl && go && ObjEditable)
        {
            {
                Vector3 withX = ObjEditable.transform.position;
                withX.x = go.transform.position.x;
                ObjEditable.transform.position = withX;
                Vector3 withY = ObjEditable.transform.position;
                withY.y = go.transform.position.y;
                ObjEditable.transform.position = withY;
            }
        }
        else
        {
            nAnimEditablesObjID++;
        }
    }

    /// <summary>
    /// Clears the twenty-one object references. goRuntimeList is not cleared, so GetGameObjectByID
    /// keeps returning the objects stored by the last Start.
    /// </summary>
    public void Main()
    {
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
