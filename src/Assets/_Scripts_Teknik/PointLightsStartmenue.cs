/// <summary>
/// Sets the spotlight animation clip's playback speed once on Awake.
/// </summary>
public class PointLightsStartmenue : UnityEngine.MonoBehaviour
{ 
	private float speedSpotlightAnim = 2.326f;

	public virtual void Awake()
	{
		animation["Anim_Spotlight_Hauptmenue"].speed = speedSpotlightAnim;
	}
}
