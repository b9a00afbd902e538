/*
 * Drives the level 1 ball: each frame it checks for a fall below y = -5 and reports it to the
 * Level1 script, and it pushes the ball upward when it hits the paddle.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
	public Level1 lvl1_scrpt;
	private float x;
	private float y;
	private int count;
	public GameObject paddle;
	
	public Ball()
	{
		x = 2;
		y = 4;
	}
	
	public virtual void Start()
	{
		paddle = GameObject.Find("PaddleParent");
	}
	
	public virtual void Update()
	{
		// GameOver is called on every frame the ball stays below -5, not just once.
		if (transform.position.y < -5)
		{
			lvl1_scrpt.GameOver();
		}
	}
	
	public virtual void Awake()
	{
		rigidbody.AddForce(0, 0, 0, ForceMode.VelocityChange);
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		// The paddle is matched by object name, so renaming it stops the bounce.
		if (collision.transform.gameObject.name == "PaddleParent")
		{
			Debug.Log("Cooo,");
			rigidbody.AddForce(0, 4, 0, ForceMode.Impulse);
		}
	}
	
	public virtual void Main()
	{
	}
}
