/*
 * Runs the level 2 brick hit as a coroutine. It plays the sound and waits 0.1 s, then counts the
 * hit in count1, removes the brick and the object named 10, and adds 10 to both Level2 scores.
 */
using UnityEngine;
using System.Collections;

public class DestroyBrick2 : MonoBehaviour
{
	public static int count1;
	public GameObject objs;
	
	public DestroyBrick2()
	{
	}
	
	static DestroyBrick2()
	{
		DestroyBrick2.count1 = 0;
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
		DestroyBrick2.count1++;
		Debug.Log(DestroyBrick2.count1.ToString());
		Destroy(gameObject);
		Destroy(GameObject.Find("10"));
		Level2.score += 10;
		Level2.score1 += 10;
		Debug.Log(Level2.score1.ToString());
	}
	
	public virtual void Main()
	{
	}
}
