/*
 * Widens the paddle when the coin collides with anything and spawns a part_sy effect that lasts
 * about 0.2 s. While the coin exists, a ball falling below y = -5 restores the normal width.
 */
using UnityEngine;

public class CoinCollision : MonoBehaviour
{
	public GameObject part_sy;
	public GameObject paddle;
	public GameObject ball;
	
	public CoinCollision()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// This check stops once the coin is destroyed; after that, the ball scripts handle the
		// width reset.
		if (ball.transform.position.y < -5)
		{
			Vector3 scale = paddle.transform.localScale;
			scale.x = 0.55897492f;
			paddle.transform.localScale = scale;
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		Destroy(gameObject);
		Destroy(Instantiate(part_sy, gameObject.transform.position, gameObject.transform.rotation), Time.deltaTime + 0.2f);
		Vector3 scale = paddle.transform.localScale;
		scale.x = 0.621933341f;
		paddle.transform.localScale = scale;
	}
	
	public virtual void Main()
	{
	}
}
