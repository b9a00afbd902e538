/*
 * Drives the level 3 ball: a fall below y = -5 restores the paddle width, calls GameOver on the
 * Level3 script and destroys the two extra balls held in MoreBalls; hitting anything not named
 * PaddleParent adds an upward impulse of 7.
 */
using UnityEngine;

public class BallLevel3 : MonoBehaviour
{
	public Level3 lvl3_scrpt;
	public int count;
	private float x;
	private float y;
	public bool ball;
	public bool ball1;
	public bool ball2;
	public GameObject paddle;
	
	public BallLevel3()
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
		// Objects carrying this script without the Ball tag never run the game-over path.
		if (gameObject.tag == "Ball")
		{
			if (transform.position.y < -5)
			{
				Vector3 scale = paddle.transform.localScale;
				scale.x = 0.55897492f;
				paddle.transform.localScale = scale;
				lvl3_scrpt.GameOver();
				Destroy(MoreBalls.ball1);
				Destroy(MoreBalls.ball2);
			}
		}
	}
	
	public virtual void Awake()
	{
		rigidbody.AddForce(0, 0, 0, ForceMode.VelocityChange);
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.gameObject.name != "PaddleParent")
		{
			rigidbody.AddForce(0, 7, 0, ForceMode.Impulse);
		}
	}
	
	public virtual void Main()
	{
	}
}
