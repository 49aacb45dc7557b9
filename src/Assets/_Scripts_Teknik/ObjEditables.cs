using UnityEngine;

public class ObjEditables : UnityEngine.MonoBehaviour
{
	
	public float volumePrefabBasic = 0.478f;
	static public bool _schalter = true;
	private float volumeUserOptionmenue = 50;
	
	private int localeCount;
	public virtual void Awake(){
		// get sound volume from cookie
	if (PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
	{
		volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY"); 
	}  else {
		volumeUserOptionmenue = 50;
	}
	
	
		audio.volume = volumePrefabBasic*2*volumeUserOptionmenue/100;
	}
	
	public virtual void Start()
	{
		localeCount = 0;
	}
	public virtual void OnCount()
	{
		// animationsende
		if (MenueMain._curLevelID < 1)localeCount = 0; // rettung vor ungueltiger indexes
		else Globals.OnAniEditablesObjSubCount(); // ignoriert den index 0 die eine minus Figur ist
		
	}
	
	public virtual void OnAnimationBegin()
	{
		
		if (MenueMain._curLevelID < 1)localeCount = 0; // rettung vor einem falschen index (-1 gibt fehler im klangbereich)
		else if (audio)
		{
		if (Globals.nAnimEditablesObjID >=20) return; // last valid is 19
		if (Globals.nAnimEditablesObjID <=0) return; // nicht die minusfigur
			if (_schalter && MenueMain._curLevelID>0) // wenn die audio einer closedgrotte animiert wird dann spihle nur alle 2
			{
				if (this.audio.isPlaying)this.audio.Stop();
				
				if (MenueMain._numbersOfEditables != localeCount)
				{
					this.audio.Play();
					localeCount++;
				}
				
			}
			_schalter = !_schalter;
		}
	}
}
