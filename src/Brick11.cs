/*
 * This brick breaks on a single hit. It adds 10 to both scores of levels 2, 3 and 4 when their
 * check flags are set, then drops the coin by showing it and turning on its gravity.
 */
using UnityEngine;

public class Brick11 : MonoBehaviour
{
	public GameObject coin;
	
	public Brick11()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		Destroy(gameObject);
		if (Level2.lvl2_check)
		{
			Level2.score += 10;
			Level2.score1 += 10;
		}
		if (Level3.lvl3_check)
		{
			Level3.score += 10;
			Level3.score1 += 10;
		}
		if (Level4.lvl4_check)
		{
			Level4.score += 10;
			Level4.score1 += 10;
		}
		coin.renderer.enabled = true;
		coin.rigidbody.useGravity = true;
	}
	
	public virtual void Main()
	{
	}
}
