using UnityEngine;

/// <summary>
/// Removes power-up coins once this object falls below y = -4. Only coins already released are
/// destroyed.
/// </summary>
public class DestroyCoins : MonoBehaviour
{
	public GameObject large_pa;
	public GameObject mag_coin;
	public GameObject ball_double;
	public GameObject life_coin;
	public GameObject slow_coin;
	
	public DestroyCoins()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// useGravity true marks a coin that has been released by its brick.
		// Coins not yet released keep gravity off, so they are left in place.
		if (transform.position.y < -4)
		{
			if (large_pa != null && large_pa.rigidbody.useGravity)
			{
				Destroy(large_pa);
			}
			if (mag_coin != null && mag_coin.rigidbody.useGravity)
			{
				Destroy(mag_coin);
			}
			if (ball_double != null && ball_double.rigidbody.useGravity)
			{
				Destroy(ball_double);
			}
			if (life_coin != null && life_coin.rigidbody.useGravity)
			{
				Destroy(life_coin);
			}
			if (slow_coin != null && slow_coin.rigidbody.useGravity)
			{
				Debug.Log("destryoed");
				Destroy(slow_coin);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
