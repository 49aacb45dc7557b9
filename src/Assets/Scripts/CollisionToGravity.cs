/*
 * Switches on the object's Gravity component at the first collision after EnableListen is called,
 * then stops listening; collisions while it is not armed are ignored.
 */
using UnityEngine;

public class CollisionToGravity : MonoBehaviour
{
	private bool enableListenToCollision = false;	
	
    public void Start()
    {
    }
    
  
    public void Update()
    {		
    }
    
    public void OnCollisionEnter(Collision hit) 
    {       
		if(enableListenToCollision)		
		{		
			Gravity scrGravity = null;
						
			scrGravity = (Gravity)gameObject.GetComponent(typeof(Gravity));
			if(scrGravity)
				scrGravity.SetGravity(true);			
			// Disarming here means each EnableListen call leads to at most one SetGravity(true).
			DisableListen();
		}
    } 
    
    public void DisableListen()
    {
        enableListenToCollision = false;
    }

    public void EnableListen()
    {
        enableListenToCollision = true;
    }        
}
