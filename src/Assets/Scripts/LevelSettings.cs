/*
 * Runs a fixed, timed sequence after the level starts. All delays are measured from the real time
 * recorded in Start, and each step has its own bool so it fires once even though Update checks it
 * every frame. With the default values, the node's clip plays backwards at 4 s, the particle
 * systems switch off and the camera animation starts at 5 s, the scene fades at 10 s and scene 0
 * loads at 13 s. A left-mouse release loads scene 0 at any moment.
 */
using UnityEngine;

[System.Serializable]
public class LevelSettings : MonoBehaviour {
	public float timeDisableNodeParticleSystems = 5.0f;
	public float timeWaitToMoveCamToDish = 5.0f;
	public float timeWaitToFadeOutScence = 10.0f;
	public float timeWaitToFlyTheNode = 4.0f;
	public float timeWaitToLeaveScence = 13.0f;
	public ParticleSystem nodeParticelA;
	public ParticleSystem nodeParticelB;
	public ParticleSystem nodeParticelC;
	public GameObject goNode;
	public AnimationClip aniNode;
	public Light pointLight;
	float _timeStartLevel;
	bool _outParticle;
	bool _startCam;
	bool _fadeOut;
	bool _leaveScence;
	bool _flyNode;
	public virtual void  Start (){
		// Time.realtimeSinceStartup ignores Time.timeScale, so pausing or slowing game time does
		// not delay the sequence.
		_timeStartLevel = Time.realtimeSinceStartup;
		nodeParticelA.gameObject.SetActive(true);
		nodeParticelB.gameObject.SetActive(true);
		nodeParticelC.gameObject.SetActive(true);
		_outParticle = false;
		_startCam = false;
		_fadeOut = false;
		_leaveScence = false;
		_flyNode = false;
	}
	public virtual void  Update (){
		if ((Time.realtimeSinceStartup - _timeStartLevel) >= timeDisableNodeParticleSystems) {
			if (_outParticle == false) {
				nodeParticelA.gameObject.SetActive(false);
				nodeParticelB.gameObject.SetActive(false);
				nodeParticelC.gameObject.SetActive(false);
				_outParticle = true;
			}
		} // if timeDisableNodeParticleSystems
		if ((Time.realtimeSinceStartup - _timeStartLevel) >= timeWaitToMoveCamToDish) {
			if (_startCam == false) {
				Camera.main.animation.Play();
				_startCam = true;
				pointLight.animation.Stop();
				Vector3 lightPos = pointLight.transform.position;
				// The light's own animation is stopped first so it does not overwrite this 60-unit
				// shift along z.
				lightPos.z = lightPos.z + 60;
				pointLight.transform.position = lightPos;
			}
		} // if timeWaitToMoveCamToDish
		if ((Time.realtimeSinceStartup - _timeStartLevel) >= timeWaitToFadeOutScence) {
			if (_fadeOut == false) {
				_fadeOut = true;
				Camera.main.SendMessage("fadeOut");
			}
		} // if timeWaitToFadeOutScence
		if ((Time.realtimeSinceStartup - _timeStartLevel) >= timeWaitToFlyTheNode) {
			if (_flyNode == false) {
				_flyNode = true;
				// Starting at the clip's end with speed -1 plays the clip in reverse, back to its
				// first frame.
				goNode.animation[aniNode.name].time = goNode.animation[aniNode.name].length;
				goNode.animation[aniNode.name].speed = -1;
				goNode.animation.Play(aniNode.name);
			}
		} // if timeWaitToFlyTheNode
		if ((Time.realtimeSinceStartup - _timeStartLevel) >= timeWaitToLeaveScence) {
			if (_leaveScence == false) {
				_leaveScence = true;
				Application.LoadLevel(0);
			}
		} // if timeWaitToLeaveScence
		if (Input.GetMouseButtonUp(0)) {
			OnSendButtonUp();
		} // if GetMouseButtonUp
	}
	public virtual void  OnSendButtonUp (){
		Application.LoadLevel(0);
	}
	public virtual void  Main (){
	}
}// Class LevelSettings
