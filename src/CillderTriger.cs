/*
 * Snaps the referenced paadle object to a fixed x position whenever something collides with this
 * object or enters its trigger. The paddle's y and z are kept.
 */
using UnityEngine;

public class CillderTriger : MonoBehaviour
{
	public GameObject paadle;
	
	public CillderTriger()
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
		Debug.Log("Coooolided");
		Vector3 pos = paadle.transform.position;
		pos.x = 1.70752382f;
		paadle.transform.position = pos;
	}
	
	public virtual void OnTriggerEnter(Collider collider)
	{
		Debug.Log("Coooolided");
		Vector3 pos = paadle.transform.position;
		pos.x = 1.70752382f;
		paadle.transform.position = pos;
	}
	
	public virtual void Main()
	{
	}
}
