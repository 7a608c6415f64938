/*
 * Copies a rigidbody's linear and angular velocity into two plain fields.
 */
using UnityEngine;

public class RigidbodyVelocity {
	public Vector3 velocity;
	public Vector3 angularVelocity;
	public RigidbodyVelocity(Rigidbody rigidbody){
		velocity = rigidbody.velocity;
		angularVelocity = rigidbody.angularVelocity;
	}
}
