// Stand-in for Unity's standard-asset script SmoothFollow2D: while enabled, the camera follows its target's x and y
// smoothly. Written here from how the game uses it; not the standard asset itself.
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	public float smoothTime = 0.3f;
	Vector3 velocity;

	void Update()
	{
		if (target == null) return;
		Vector3 goal = transform.position;
		goal.x = target.position.x;
		goal.y = target.position.y;
		transform.position = Vector3.SmoothDamp(transform.position, goal, ref velocity, smoothTime);
	}
}
