/*
 * Runs the level 3 brick hit. It plays the sound, and after a 0.1 s wait it counts the hit in
 * count1, removes the brick and the object named 10, and adds 10 to both Level3 scores.
 */
using UnityEngine;
using System.Collections;

public class DestroyBrick3 : MonoBehaviour
{
	public static int count1;
	public GameObject objs;
	
	public DestroyBrick3()
	{
	}
	
	static DestroyBrick3()
	{
		DestroyBrick3.count1 = 0;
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
		DestroyBrick3.count1++;
		Destroy(gameObject);
		Destroy(GameObject.Find("10"));
		Level3.score += 10;
		Level3.score1 += 10;
	}
	
	public virtual void Main()
	{
	}
}
