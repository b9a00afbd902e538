/*
 * This brick breaks on its second hit. It adds 20 to both scores of each level whose check flag is
 * set, then reveals ballCoin and lets it fall.
 */
using UnityEngine;

public class Brick10 : MonoBehaviour
{
	public GameObject ballCoin;
	private int count;
	
	public Brick10()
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
		count++;
		// Later hits push count past 2, so the break runs only once.
		if (count == 2)
		{
			Destroy(gameObject);
			if (Level3.lvl3_check)
			{
				Level3.score += 20;
				Level3.score1 += 20;
			}
			if (Level4.lvl4_check)
			{
				Level4.score += 20;
				Level4.score1 += 20;
			}
			if (Level5.lvl5_check)
			{
				Level5.score += 20;
				Level5.score1 += 20;
			}
			ballCoin.renderer.enabled = true;
			ballCoin.rigidbody.useGravity = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
