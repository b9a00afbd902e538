using UnityEngine;

public class BallLevel5 : MonoBehaviour
{
	public Level5 lvl5_scrpt;
	private float x;
	private float y;
	private int count;
	public GameObject paddle;
	
	public BallLevel5()
	{
		x = 2;
		y = 4;
	}
	
	public virtual void Start()
	{
		paddle = GameObject.Find("PaddleParent");
	}
	
	/// <summary>
	/// Drives the level 5 ball in the same way as level 4, but with an upward impulse of 9 on
	/// paddle hits. A fall below y = -5 calls GameOver on the Level5 script, restores the paddle
	/// width and destroys the MoreBalls extras. When Magnet.col_check is set, the ball is also
	/// pinned at a fixed height with its motion cleared, and Level5.ballstart is set.
	/// </summary>
	public virtual void Update()
	{
		// Objects carrying this script with another tag never trigger game over or the MoreBalls
		// cleanup.
		if (gameObject.tag == "Ball")
		{
			if (transform.position.y < -5)
			{
				lvl5_scrpt.GameOver();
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
			rigidbody.AddForce(0, 9, 0, ForceMode.Impulse);
			Debug.Log("Paddle");
			if (Magnet.col_check)
			{
				Level5.ballstart = true;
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
