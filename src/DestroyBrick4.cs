using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the level 4 brick hit as a coroutine. It counts the hit in count1, removes the brick and
/// adds 10 to both Level4 scores.
/// </summary>
public class DestroyBrick4 : MonoBehaviour
{
	public static int count1;
	public GameObject objs;
	
	public DestroyBrick4()
	{
	}
	
	static DestroyBrick4()
	{
		DestroyBrick4.count1 = 0;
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
		// The brick stays in the scene for this 0.1 s, so its sound starts before it is destroyed.
		yield return new WaitForSeconds(0.1f);
		DestroyBrick4.count1++;
		Debug.Log(DestroyBrick4.count1.ToString());
		Destroy(gameObject);
		Level4.score += 10;
		Level4.score1 += 10;
		Debug.Log(Level4.score.ToString());
	}
	
	public virtual void Main()
	{
	}
}
