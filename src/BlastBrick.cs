/*
 * Breaks on any collision, spawns the blast prefab at its own position for about half a second,
 * and also destroys the linked brick12 object.
 */
using UnityEngine;

public class BlastBrick : MonoBehaviour
{
	public GameObject blast;
	public GameObject brick12;
	public GameObject ball;
	
	public BlastBrick()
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
		Destroy(Instantiate(blast, transform.position, transform.rotation), Time.deltaTime + 0.5f);
		Destroy(brick12);
	}
	
	public virtual void Main()
	{
	}
}
