/*
 * This brick breaks on a single hit. It bumps the shared count1, removes itself and the object
 * named 10, lowers the Bricks and StrongBricks groups by 0.1, and adds 10 to MainGame.score.
 */
using UnityEngine;

public class DestroyBrick : MonoBehaviour
{
	public static int count1;
	public GameObject objs;
	
	public DestroyBrick()
	{
	}
	
	static DestroyBrick()
	{
		DestroyBrick.count1 = 0;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		DestroyBrick.count1++;
		Debug.Log(DestroyBrick.count1.ToString());
		Destroy(gameObject);
		// Both groups must exist under these names; otherwise Find yields null and the move
		// throws.
		objs = GameObject.Find("Bricks");
		Vector3 pos = objs.transform.position;
		pos.y = objs.transform.position.y - 0.100000001f;
		objs.transform.position = pos;
		objs = GameObject.Find("StrongBricks");
		pos = objs.transform.position;
		pos.y = objs.transform.position.y - 0.100000001f;
		objs.transform.position = pos;
		Destroy(GameObject.Find("10"));
		MainGame.score += 10;
	}
	
	public virtual void Main()
	{
	}
}
