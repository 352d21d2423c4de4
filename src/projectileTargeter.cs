/*
 * Sits on the ball. ShootScript gives it the target's position and the launch speed, then calls
 * getBearing, which works out the lower of the two ballistic arcs that carry the ball from where it
 * stands to targetPosition at initialVelocity under Physics.gravity, and gives the ball's Rigidbody
 * that velocity. When no angle reaches the target at that speed, angleNotFound is set and the ball
 * is left alone, so ShootScript launches it itself. StartScript keeps the current target point in
 * ToHitTargetGO.
 */
using UnityEngine;

public class projectileTargeter : MonoBehaviour {

	public Vector3 targetPosition;
	public float initialVelocity;
	public bool angleNotFound;
	public GameObject ToHitTargetGO;

	public void getBearing(){
		Vector3 ToTarget = targetPosition - transform.position;
		Vector3 Horizontal = new Vector3(ToTarget.x, 0, ToTarget.z);
		float x = Horizontal.magnitude;
		float y = ToTarget.y;
		float v = initialVelocity;
		float g = -Physics.gravity.y;

		// tan(angle) = (v² - sqrt(v⁴ - g(g x² + 2 y v²))) / (g x): the minus sign picks the lower
		// arc. A negative root means the speed is too low to reach the target at any angle.
		float Root = v*v*v*v - g*(g*x*x + 2*y*v*v);
		if(Root < 0){
			angleNotFound = true;
			return;
		}
		angleNotFound = false;

		float Angle = Mathf.Atan((v*v - Mathf.Sqrt(Root)) / (g*x));
		GetComponent<Rigidbody>().velocity = Horizontal.normalized * v * Mathf.Cos(Angle) + Vector3.up * v * Mathf.Sin(Angle);
	}
}
