using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the level 5 brick hit as a coroutine. It plays the sound and waits 0.1 s, then counts the
/// hit in count1, removes the brick and adds 10 to both Level5 scores.
/// </summary>
public class DestroyBrick5 : MonoBehaviour
{
	public static int count1;
	public GameObject objs;
	
	public DestroyBrick5()
	{
	}
	
	static DestroyBrick5()
	{
		DestroyBrick5.count1 = 0;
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
		DestroyBrick5.count1++;
		Debug.Log(DestroyBrick5.count1.ToString());
		Destroy(gameObject);
		Level5.score += 10;
		Level5.score1 += 10;
	}
	
	public virtual void Main()
	{
	}
}
