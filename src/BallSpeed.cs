/*
 * Redirects each body that hits this object: its horizontal velocity is set from how far off
 * centre it struck, and if that leaves it slower than before, it is scaled back up to its old
 * speed.
 */
using UnityEngine;

public class BallSpeed : MonoBehaviour
{
	private float speed;
	private Vector3 velocity;
	
	public BallSpeed()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		speed = collision.rigidbody.velocity.magnitude;
		velocity = collision.rigidbody.velocity;
		// For example, striking 0.5 right of centre gives an x velocity of 4, and striking 0.5
		// left gives -4.
		velocity.x = (collision.transform.position.x - transform.position.x) * 8;
		collision.rigidbody.velocity = velocity;
		if (!(collision.rigidbody.velocity.magnitude >= speed))
		{
			collision.rigidbody.velocity = collision.rigidbody.velocity * (speed / collision.rigidbody.velocity.magnitude);
		}
	}
	
	public virtual void Main()
	{
	}
}
