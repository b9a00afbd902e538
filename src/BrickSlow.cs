using UnityEngine;

/// <summary>
/// Breaks on hit, drops the slow coin and adds 10 to level 5.
/// </summary>
public class BrickSlow : MonoBehaviour
{
	public GameObject slow_coin;
	
	public BrickSlow()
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
		slow_coin.renderer.enabled = true;
		slow_coin.rigidbody.useGravity = true;
		Level5.score += 10;
		Level5.score1 += 10;
	}
	
	public virtual void Main()
	{
	}
}
