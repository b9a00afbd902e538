/*
 * Removes its own object once it falls below y = -5 and counts each removal in the shared static
 * ball_count. It also calls Level3 GameOver while the referenced ball is below -5.
 */
using UnityEngine;

public class DestroyBallPre : MonoBehaviour
{
	public static int ball_count;
	public GameObject ball;
	public Level3 lvl3_scrpt;
	
	public DestroyBallPre()
	{
	}
	
	static DestroyBallPre()
	{
		DestroyBallPre.ball_count = 0;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (transform.position.y < -5)
		{
			Destroy(gameObject);
			DestroyBallPre.ball_count++;
		}
		if (ball.transform.position.y < -5)
		{
			lvl3_scrpt.GameOver();
		}
	}
	
	public virtual void Main()
	{
	}
}
