/*
 * Once this object is below y = -4, destroys each of its three coins that still exists and has
 * gravity on. The brick scripts turn gravity on when they release a coin, so only released coins
 * qualify.
 */
using UnityEngine;

public class DestroyCoins2 : MonoBehaviour
{
	public GameObject life_coin;
	public GameObject larg_coin;
	public GameObject life_coin1;
	
	public DestroyCoins2()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// A coin destroyed in an earlier frame equals null and is skipped.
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
		}
	}
	
	public virtual void Main()
	{
	}
}
