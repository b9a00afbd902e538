/*
 * On any collision, swaps the coin for a short particle burst and gives a life, up to 3, to each
 * level whose flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class LifeBonus : MonoBehaviour
{
	public GameObject part_sy;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Destroy is deferred to the end of the frame, so the position below still reads; the
		// burst lasts deltaTime + 0.2 s.
		Destroy(gameObject);
		Destroy(Instantiate(part_sy, gameObject.transform.position, gameObject.transform.rotation), Time.deltaTime + 0.2f);
		if (Level1.lvl1_check && Level1.life_count < 3)
		{
			Level1.life_count++;
		}
		if (Level2.lvl2_check && Level2.life_count < 3)
		{
			Level2.life_count++;
		}
		if (Level3.lvl3_check && Level3.life_count < 3)
		{
			Level3.life_count++;
		}
		if (Level4.lvl4_check && Level4.life_count < 3)
		{
			Level4.life_count++;
		}
		if (Level5.lvl5_check && Level5.life_count < 3)
		{
			Level5.life_count++;
		}
	}

	public virtual void Main()
	{
	}
}
