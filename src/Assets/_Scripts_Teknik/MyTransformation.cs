/*
 * Start runs as an endless coroutine that, every secondsIntervalMove seconds, nudges the object
 * along +X by Time.deltaTime*stepMove and prints the step count and position. Position and MoveXTo
 * set coordinates directly instead. MoveXTo goes through target, which is cached in Awake, so it
 * must not be called before Awake has run.
 */
using System.Collections;
using UnityEngine;

public class MyTransformation : UnityEngine.MonoBehaviour
{

private Transform target;
private float secondsIntervalMove = 0.01f;
private float stepMove = 3;
private int count;

public virtual void Awake()
{
	target = transform;
}

public virtual IEnumerator Start ()
{
	while(true){
		yield return new WaitForSeconds(secondsIntervalMove);
		count++;
		print("yield n:" + count + "transform.position.x: " + this.transform.position.x);
		Vector3 position = this.transform.position;
		// Time.deltaTime is the last frame's duration, not the wait, so at 60 fps with stepMove 3
		// each step adds about 0.05.
		position.x = this.transform.position.x + Time.deltaTime*stepMove;
		this.transform.position = position;
	}
}

/// <summary>
/// Sets each axis through its own copy-and-assign, since transform.position returns a Vector3 copy.
/// </summary>
public virtual void Position(int x, int y, int z)
{
	Vector3 position = this.transform.position;
	position.x = x;
	this.transform.position = position;
	position = this.transform.position;
	position.y = y;
	this.transform.position = position;
	position = this.transform.position;
	position.z = z;
	this.transform.position = position;
}

public virtual void Rotation(int x, int y, int z)
{

}
public virtual void Scaling(int x, int y, int z)
{

}
public virtual void MoveXTo(int x)
{
	print("MoveXTo()");
	Vector3 position = target.position;
	position.x = x;
	target.position = position;
}
public virtual void RotateXTo(int x)
{

}
public virtual void ScaleXTo(int x)
{

}


public virtual void MoveYTo(int y)
{

}
public virtual void RotateYTo(int y)
{

}
public virtual void ScaleYTo(int y)
{

}



public virtual void MoveZTo(int z)
{

}
public virtual void RotateZTo(int z)
{

}
public virtual void ScaleZTo(int z)
{

}




public virtual void MoveTo(int x, int y, int z)
{

}
public virtual void RotateTo(int x, int y, int z)
{

}
public virtual void ScaleTo(int x, int y, int z)
{

}

}
