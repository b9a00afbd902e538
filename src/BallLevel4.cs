/*
 * Drives the level 4 ball: a fall below y = -5 calls GameOver on the Level4 script, restores the
 * paddle width and destroys the MoreBalls extras. Each paddle hit adds an upward impulse of 8.
 * When Magnet.col_check is set, the ball is also moved to a fixed height, its velocity and spin
 * are cleared, and the static Level4.ballstart is set.
 */
using UnityEngine;

public class BallLevel4 : MonoBehaviour
{
	public Level4 lvl4_scrpt;
	private float x;
	private float y;
	private int count;
	public GameObject paddle;
	
	public BallLevel4()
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
		if (gameObject.tag == "Ball")
		{
			if (transform.position.y < -5)
			{
				lvl4_scrpt.GameOver();
				Vector3 scale = paddle.transform.localScale;
				scale.x = 0.55897492f;
				paddle.transform.localScale = scale;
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
		if (collision.transform.gameObject.name == "PaddleParent")
		{
			rigidbody.AddForce(0, 8, 0, ForceMode.Impulse);
			if (Magnet.col_check)
			{
				Level4.ballstart = true;
				Debug.Log("Mag Check");
				// Only y is overwritten, so the ball keeps the x where it touched the paddle.
				Vector3 pos = transform.position;
				pos.y = -3.47575688f;
				transform.position = pos;
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
