/*
 * Keeps an object inside a rectangle around its starting position while Globals.isEditMode is set,
 * and marks the bound it hits with lines. Awake widens and hides the four line objects, and Start
 * records the centre. Update clamps x to start ± rangeHorizontal and y to start ± rangeVertical.
 * On each clamp it moves a pair of lines onto the two opposite bounds, activates them and plays a
 * clip on their first child.
 */
using UnityEngine;

[System.Serializable]
public class HoldPositionRect : MonoBehaviour
{
    /// <summary>
    /// These are half-sizes in world units: the object may move rangeHorizontal to either side and
    /// rangeVertical up or down from its start.
    /// </summary>
    public int rangeHorizontal;

    public int rangeVertical;

    /// <summary>
    /// Captured once in Start, so the rectangle stays centred on the first-frame position no matter
    /// how the object moves later.
    /// </summary>
    private Vector3 _startPosition;

    /// <summary>
    /// L and R are placed along x, O on the upper bound and U on the lower one, as Update positions
    /// them. Awake reads all four without checks, so each must be assigned.
    /// </summary>
    public GameObject goLine_L;

    public GameObject goLine_R;

    public GameObject goLine_O;

    public GameObject goLine_U;

    /// <summary>
    /// Only their names are used: animClipLaserV plays on the L/R lines when x is clamped, and
    /// animClipLaserH plays on the O/U lines when y is clamped.
    /// </summary>
    public AnimationClip animClipLaserH;

    public AnimationClip animClipLaserV;

    public HoldPositionRect()
    {
        rangeHorizontal = 10;
        rangeVertical = 5;
    }

    /// <summary>
    /// Adds 30 to the x scale of L and R and 40 to that of O and U, leaving the other axes as they
    /// are. It then deactivates all four, so no line shows until a bound is hit.
    /// </summary>
    public virtual void Awake()
    {
        Vector3 scale;

        scale = goLine_L.transform.localScale;
        scale.x = goLine_L.transform.localScale.x + 30f;
        goLine_L.transform.localScale = scale;

        scale = goLine_R.transform.localScale;
        scale.x = goLine_R.transform.localScale.x + 30f;
        goLine_R.transform.localScale = scale;

        scale = goLine_O.transform.localScale;
        scale.x = goLine_O.transform.localScale.x + 40f;
        goLine_O.transform.localScale = scale;

        scale = goLine_U.transform.localScale;
        scale.x = goLine_U.transform.localScale.x + 40f;
        goLine_U.transform.localScale = scale;

        goLine_L.SetActive(false);
        goLine_R.SetActive(false);
        goLine_O.SetActive(false);
        goLine_U.SetActive(false);
    }

    public virtual void Start()
    {
        _startPosition = this.gameObject.transform.position;
    }

    public virtual void Update()
    {
        if (Globals.isEditMode)
        {
            Vector3 position;
            Vector3 linePosition;
            // Right bound: only x strictly greater than start.x + rangeHorizontal is clamped. With
            // start.x 0 and range 10, x 12 becomes 10, while x 10 itself is left alone.
            if (!(this.gameObject.transform.position.x <= _startPosition.x))
            {
                if (!(_startPosition.x + rangeHorizontal >= this.gameObject.transform.position.x))
                {
                    position = this.gameObject.transform.position;
                    position.x = _startPosition.x + rangeHorizontal;
                    this.gameObject.transform.position = position;
                    linePosition = goLine_R.transform.position;
                    linePosition.x = this.gameObject.transform.position.x;
                    goLine_R.transform.position = linePosition;
                    linePosition = goLine_L.transform.position;
                    // Subtracting 2 × range puts L on the opposite bound: with x at 10 and range
                    // 10, L goes to −10, which is start.x − range.
                    linePosition.x = this.gameObject.transform.position.x - 2f * rangeHorizontal;
                    goLine_L.transform.position = linePosition;
                    goLine_L.SetActive(true);
                    goLine_R.SetActive(true);
                    // Each line needs a child at index 0 with an Animation that holds this clip.
                    // Play is called again on every frame the object stays pushed past the bound.
                    goLine_R.transform.GetChild(0).animation.Play(animClipLaserV.name);
                    goLine_L.transform.GetChild(0).animation.Play(animClipLaserV.name);
                }
            }
            // The left bound mirrors the right one: x below start.x − rangeHorizontal is set to
            // that value, L is placed there and R at x + 2 × range.
            if (!(this.gameObject.transform.position.x >= _startPosition.x))
            {
                if (!(_startPosition.x - rangeHorizontal <= this.gameObject.transform.position.x))
                {
                    position = this.gameObject.transform.position;
                    position.x = _startPosition.x - rangeHorizontal;
                    this.gameObject.transform.position = position;
                    linePosition = goLine_L.transform.position;
                    linePosition.x = this.gameObject.transform.position.x;
                    goLine_L.transform.position = linePosition;
                    linePosition = goLine_R.transform.position;
                    linePosition.x = this.gameObject.transform.position.x + 2f * rangeHorizontal;
                    goLine_R.transform.position = linePosition;
                    goLine_L.SetActive(true);
                    goLine_R.SetActive(true);
                    goLine_R.transform.GetChild(0).animation.Play(animClipLaserV.name);
                    goLine_L.transform.GetChild(0).animation.Play(animClipLaserV.name);
                }
            }
            // Lower bound: y below start.y − rangeVertical is clamped, U is placed on it and O on
            // start.y + rangeVertical, and then both play animClipLaserH.
            if (!(this.gameObject.transform.position.y >= _startPosition.y))
            {
                if (!(_startPosition.y - rangeVertical <= this.gameObject.transform.position.y))
                {
                    position = this.gameObject.transform.position;
                    position.y = _startPosition.y - rangeVertical;
                    this.gameObject.transform.position = position;
                    linePosition = goLine_U.transform.position;
                    linePosition.y = this.gameObject.transform.position.y;
                    goLine_U.transform.position = linePosition;
                    linePosition = goLine_O.transform.position;
                    linePosition.y = this.gameObject.transform.position.y + 2f * rangeVertical;
                    goLine_O.transform.position = linePosition;
                    goLine_O.SetActive(true);
                    goLine_U.SetActive(true);
                    goLine_U.transform.GetChild(0).animation.Play(animClipLaserH.name);
                    goLine_O.transform.GetChild(0).animation.Play(animClipLaserH.name);
                }
            }
            // The four checks are independent, so overshooting at a corner clamps both axes in the
            // same frame and shows all four lines.
            if (!(this.gameObject.transform.position.y <= _startPosition.y))
            {
                if (!(_startPosition.y + rangeVertical >= this.gameObject.transform.position.y))
                {
                    position = this.gameObject.transform.position;
                    position.y = _startPosition.y + rangeVertical;
                    this.gameObject.transform.position = position;
                    linePosition = goLine_O.transform.position;
                    linePosition.y = this.gameObject.transform.position.y;
                    goLine_O.transform.position = linePosition;
                    linePosition = goLine_U.transform.position;
                    linePosition.y = this.gameObject.transform.position.y - 2f * rangeVertical;
                    goLine_U.transform.position = linePosition;
                    goLine_O.SetActive(true);
                    goLine_U.SetActive(true);
                    goLine_O.transform.GetChild(0).animation.Play(animClipLaserH.name);
                    goLine_U.transform.GetChild(0).animation.Play(animClipLaserH.name);
                }
            }
        }
    }

    public virtual void OnHideLinesH()
    {
    }

    public virtual void OnHideLinesV()
    {
    }

    public virtual void Main()
    {
    }
}
