/*
 * On any collision, replaces the magnet coin with a short particle burst and sets the static
 * col_check that Level4 and Level5 clear in GameOver.
 */
using System;
using UnityEngine;

[Serializable]
public class Magnet : MonoBehaviour
{
	public GameObject part_sy;

	[NonSerialized]
	public static bool col_check;

	public GameObject ball;

	public virtual void Start()
	{
	}

	static Magnet()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		col_check = true;
		Destroy(gameObject);
		Destroy(Instantiate(part_sy, gameObject.transform.position, gameObject.transform.rotation), Time.deltaTime + 0.2f);
	}

	public virtual void Main()
	{
	}
}
