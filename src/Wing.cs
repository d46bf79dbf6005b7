using UnityEngine;

/// <summary>
/// Lift follows the square of the rigidbody speed; speed 10 and liftCoefficient 0.5 give 0.5 * 100
/// = 50.
/// </summary>
public class Wing : MonoBehaviour
{

	private Rigidbody body;
	public float liftCoefficient;

	// Use this for initialization
	void Start()
	{
		//find the parent's rigidbody
		Transform t = transform;
		// Takes the nearest rigidbody on this object or an ancestor; if there is none, body stays
		// null and no lift is applied.
		while (t != null && t.rigidbody == null) {
			t = t.parent;
		}
		if (t != null) {
			body = t.rigidbody;
		}
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate()
	{
		if (body != null) {
			//lift is proportional to v^2
			var v = body.velocity.sqrMagnitude;
			var total = liftCoefficient * v;
			//apply it at our object's position
			body.AddForceAtPosition(total * transform.up, transform.position);  
		}
	}
}
