/*
 * Once this object is below y = -4, destroys life_coin if that coin still exists and has gravity
 * on.
 */
using UnityEngine;

public class DestroyCoins1 : MonoBehaviour
{
	public GameObject life_coin;
	
	public DestroyCoins1()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (transform.position.y < -4)
		{
			if (life_coin != null && life_coin.rigidbody.useGravity)
			{
				Destroy(life_coin);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
