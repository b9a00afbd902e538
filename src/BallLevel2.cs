/*
 * Drives the level 2 ball: a fall below y = -5 calls GameOver on the Level2 script and restores
 * the paddle width, and hitting anything not named PaddleParent adds an upward impulse of 4.
 */
using UnityEngine;

public class BallLevel2 : MonoBehaviour
{
	public Level2 lvl2_scrpt;
	private float x;
	private float y;
	private int count;
	public GameObject paddle;
	
	public BallLevel2()
	{
		x = 2;
		y = 4;
	}
	
	public virtual void Start()
	{
		// This lookup replaces any paddle set in the inspector; if no object has that name, paddle
		// is null and the width reset in Update fails.
		paddle = GameObject.Find("PaddleParent");
	}
	
	public virtual void Update()
	{
		if (transform.position.y < -5)
		{
			lvl2_scrpt.GameOver();
			Vector3 scale = paddle.transform.localScale;
			// This is the same width that CoinCollision restores, so both scripts agree on the
			// normal paddle size.
			scale.x = 0.55897492f;
			paddle.transform.localScale = scale;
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
			Debug.Log("Cooo,2");
			rigidbody.AddForce(0, 4, 0, ForceMode.Impulse);
		}
	}
	
	public virtual void Main()
	{
	}
}
