/*
 * On any collision, swaps the coin for a particle burst, sets balls_coin_ch and count to 1, and
 * spawns two extra balls tagged Ballone and Balltwo, kept in static fields.
 */
using System;
using UnityEngine;

[Serializable]
public class MoreBalls : MonoBehaviour
{
	public GameObject ballone;

	public GameObject balltwo;

	public GameObject ball;

	public GameObject part_sy;

	[NonSerialized]
	public static bool balls_coin_ch;

	[NonSerialized]
	public static GameObject ball1;

	[NonSerialized]
	public static GameObject ball2;

	[NonSerialized]
	public static int count;

	public virtual void Start()
	{
	}

	static MoreBalls()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		count = 1;
		balls_coin_ch = true;
		Destroy(gameObject);
		Destroy(Instantiate(part_sy, gameObject.transform.position, gameObject.transform.rotation), Time.deltaTime + 0.2f);
		ball1 = (GameObject)Instantiate(ballone);
		ball2 = (GameObject)Instantiate(balltwo);
		ball1.tag = "Ballone";
		ball2.tag = "Balltwo";
		// VelocityChange adds (2,4,0) and (-2,4,0) regardless of mass, sending the two balls up in
		// mirrored directions.
		ball1.rigidbody.AddForce(2f, 4f, 0f, ForceMode.VelocityChange);
		ball2.rigidbody.AddForce(-2f, 4f, 0f, ForceMode.VelocityChange);
	}

	public virtual void Main()
	{
	}
}
