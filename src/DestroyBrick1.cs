/*
 * Runs the level 1 brick hit as a coroutine. It plays the brick's sound, waits 0.1 s, then counts
 * the hit in count1, removes the brick and adds 10 to Level1.score.
 */
using UnityEngine;
using System.Collections;

public class DestroyBrick1 : MonoBehaviour
{
	public static int count1;
	public GameObject objs;
	
	public DestroyBrick1()
	{
	}
	
	static DestroyBrick1()
	{
		DestroyBrick1.count1 = 0;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator OnCollisionEnter(Collision collision)
	{
		audio.Play();
		yield return new WaitForSeconds(0.1f);
		DestroyBrick1.count1++;
		Destroy(gameObject);
		Level1.score += 10;
	}
	
	public virtual void Main()
	{
	}
}
