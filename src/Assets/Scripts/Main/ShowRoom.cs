/// <summary>
/// Pushes the showroom back on z and hides the focus object's renderer. After three seconds it
/// plays the entry animation and sound, then sets the global flag that allows the showroom to be
/// requested. Once OnMsgAnimationEnd_ZoomIn runs, each OnGUI call eases the showroom toward the
/// focus object and camera movement is enabled.
/// </summary>
[System.Serializable]
public class ShowRoom : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject goFOCUS_OBJECT;

    private CamShowRoomPack scrCamShowRoomPack;
    /// <summary>
    /// SmoothDamp time in seconds; a larger value makes the approach slower.
    /// </summary>
    private float smoothTimeObject = 0.3f;

    private UnityEngine.Vector3 pos;
    private UnityEngine.Vector3 targetPosition;
    private UnityEngine.Vector3 tmpVector;
    /// <summary>
    /// Carries SmoothDamp's velocity from one call to the next, so it must persist as a field.
    /// </summary>
    private UnityEngine.Vector3 velocity = UnityEngine.Vector3.zero;

    private bool noLoad = true;
    private bool isEndAnimation_ZoomIn;

    public virtual void Awake()
    {
        // pos stays zero, so TransformPoint(pos) gives the focus object's world origin.
        pos.x = pos.y = pos.z = 0;
        int zBACK = -100;

        UnityEngine.Vector3 tmpPos = transform.position;
        tmpPos.z = zBACK;
        transform.position = tmpPos;

        this.goFOCUS_OBJECT.renderer.enabled = false;

        this.scrCamShowRoomPack = UnityEngine.Camera.main.GetComponent("CamShowRoomPack") as CamShowRoomPack;

        if (this.scrCamShowRoomPack == null)
            UnityEngine.MonoBehaviour.print("ShowRoom.Awake(): Scipt <CamShowRoomPack> wird bei <MainCamera> vermisst; bitte anhängen!");

        if (noLoad)
            StartCoroutine_Auto(WakeUpShowRoom());

        MenueMain.enableShowGUI = false;
    }

    public virtual void Start()
    {
        MenueMain.enableShowGUI = false;
    }

    public virtual void Update()
    { }

    public virtual System.Collections.IEnumerator WakeUpShowRoom()
    {
        noLoad = false;
        yield return new UnityEngine.WaitForSeconds(3);

        this.animation.Play("aniShowRoomComeIn");
        this.audio.Play();

        // Erst jetzt darf man den Showroom anfragen...
        Globals.isShowRoomShowing = true;
    }

    public virtual void OnGUI()
    {
        if (!Globals.isShowRoomShowing)
            return;

        if (this.isEndAnimation_ZoomIn)
            this.smothMoveWithShowRoomToSelectedObj();
    }

    private void smothMoveWithShowRoomToSelectedObj()
    {
        this.targetPosition = this.goFOCUS_OBJECT.transform.TransformPoint(this.pos);
        this.transform.position = UnityEngine.Vector3.SmoothDamp(this.transform.position, this.targetPosition, ref this.velocity, this.smoothTimeObject);
    }

    /// <summary>
    /// Until this runs, OnGUI never moves the showroom.
    /// </summary>
    public virtual void OnMsgAnimationEnd_ZoomIn()
    {
        isEndAnimation_ZoomIn = true;

        // man darf jetzt die Kamera bewegen
        this.scrCamShowRoomPack.enableCamMove = true;
    }

    public virtual void Main()
    { }
}
