/*
 * Removes its own object on the first collision of any kind.
 */
using UnityEngine;

public class Bottom : MonoBehaviour
{
	public Bottom()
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
	}
	
	public virtual void Main()
	{
	}
}
