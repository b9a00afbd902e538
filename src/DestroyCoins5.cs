using UnityEngine;

/// <summary>
/// Each frame while this object is below y = -4, destroys every one of its six coin references that
/// is still present and has gravity on. The height test reads this object's position, not the
/// coins', so a qualifying coin is removed wherever it is.
/// </summary>
public class DestroyCoins5 : MonoBehaviour
{
	public GameObject life_coin;
	public GameObject larg_coin;
	public GameObject life_coin1;
	public GameObject double_ball;
	public GameObject mag_ball;
	public GameObject slow_coin;
	
	public DestroyCoins5()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (transform.position.y < -4)
		{
			// Unassigned slots fail the null test and are skipped.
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
			if (slow_coin != null && slow_coin.rigidbody.useGravity)
			{
				Destroy(slow_coin);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
