using UnityEngine;

/// <summary>
/// Each frame while this object is below y = -4, destroys any of its four coins that still exists
/// and has gravity on.
/// </summary>
public class DestroyCoins3 : MonoBehaviour
{
	public GameObject life_coin;
	public GameObject larg_coin;
	public GameObject life_coin1;
	public GameObject double_ball;
	
	public DestroyCoins3()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (transform.position.y < -4)
		{
			// The checks are independent, so several coins can be removed in the same frame.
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
		}
	}
	
	public virtual void Main()
	{
	}
}
