/*
 * Slides this object toward a target, optionally the object named Player found at start.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour {
	public bool autoTargetPlayer;
	public Transform target;
	public float speed;

	void Start () {
		if (autoTargetPlayer) {
			target = GameObject.Find ("Player").transform;
		}
	}
	
	void LateUpdate () {
		if (target) {
			var step = speed * Time.deltaTime;
			// MoveTowards stops exactly at the target, never overshooting.
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		}
	}
}
