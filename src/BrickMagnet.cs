/*
 * This brick breaks on a single hit, reveals magCoin and lets it fall. It then adds 10 to both the
 * level 4 and level 5 scores when their flags are set.
 */
using UnityEngine;

public class BrickMagnet : MonoBehaviour
{
	public GameObject magCoin;
	
	public BrickMagnet()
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
		magCoin.renderer.enabled = true;
		magCoin.rigidbody.useGravity = true;
		if (Level4.lvl4_check)
		{
			Level4.score += 10;
			Level4.score1 += 10;
		}
		if (Level5.lvl5_check)
		{
			Level5.score += 10;
			Level5.score1 += 10;
		}
	}
	
	public virtual void OnDestroy()
	{
	}
	
	public virtual void Main()
	{
	}
}
