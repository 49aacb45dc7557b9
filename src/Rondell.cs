/*
 * Ramps up the rondell animation when play mode starts. The clip begins at speed 0, and Update
 * raises its speed by stepSpeed each frame until it reaches 1. Returning to edit mode stops the
 * clip and clears the flags, so the next play run ramps up again.
 */
using UnityEngine;

[System.Serializable]
public class Rondell : MonoBehaviour {
  public AnimationClip animationClip; 
  public float stepSpeed = 0.01f; 
  private bool isPlaying = false;
  
  private bool amEinschalten = false;
  private bool amAusschalten = false;
		
	public virtual void Start () {	
	}
	
	public virtual void Update () {
    if ( Globals.isEditMode ) {
			if ( isPlaying ) {
        amEinschalten=false;
        amAusschalten=false;
        isPlaying = false;
        gameObject.animation.Stop( this.animationClip.name );
			}
		}
		else {
			if ( !isPlaying && !amEinschalten && !amAusschalten ) { 
				gameObject.animation[this.animationClip.name ].speed = 0;
				gameObject.animation.Play( this.animationClip.name );
				isPlaying = true;
				amEinschalten = true;
			}
			// Einschalten bis 1.0
			if ( isPlaying && amEinschalten && gameObject.animation[ this.animationClip.name ].speed < 1.0f ) { 
				gameObject.animation[ this.animationClip.name ].speed += this.stepSpeed;
				if ( gameObject.animation[ this.animationClip.name ].speed >= 1 ) {
					gameObject.animation[ this.animationClip.name ].speed = 1;
					amEinschalten = false;
				}
			}
			// Ausschalten bis 0.0
			if ( isPlaying && amAusschalten && gameObject.animation[ this.animationClip.name ].speed > 0.0f ) { 
				gameObject.animation[ this.animationClip.name ].speed -= this.stepSpeed;
				if ( gameObject.animation[ this.animationClip.name ].speed <= 0 ) {
					gameObject.animation[ this.animationClip.name ].speed = 0;
					amAusschalten = false;
          isPlaying = false;
          gameObject.animation.Stop( this.animationClip.name );
				}
			}
		}
	}

  public virtual void  Main (  )  {
  }
}
