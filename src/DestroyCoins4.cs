using UnityEngine;

/// <summary>
/// Each frame while this object is below y = -4, destroys any of its five coin references that is
/// still present and has gravity on, as set when a brick releases it.
/// </summary>
public class DestroyCoins4 : MonoBehaviour
{
	public GameObject life_coin;
	public GameObject larg_coin;
	public GameObject life_coin1;
	public GameObject double_ball;
	public GameObject mag_ball;
	
	public DestroyCoins4()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// This is the object's own height; the coins' positions are never checked.
		if (transform.position.y < -4)
		{
			if (life_coin != null && life_coin.rigidbody.useGravity)
			{
				Destroy(life_coin);
			}
			if (life_coin1 != null && life_coin1.rigidbody.useGravity)
			{
				Destroy(life_coin1);
			}
			if (larg_coin != null && larg_coin.rigidbody.useGravity)
			{
				Destroy(larg_coin);
			}
			if (double_ball != null && double_ball.rigidbody.useGravity)
			{
				Destroy(double_ball);
			}
			if (mag_ball != null && mag_ball.rigidbody.useGravity)
			{
				Destroy(mag_ball);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
