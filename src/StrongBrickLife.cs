using System;
using UnityEngine;

[Serializable]
public class StrongBrickLife : MonoBehaviour
{
	public GameObject life_coin;
	private int count;

	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
	}

	public virtual void onCollisionEnter (Collision collision)
	{
	}

	/// <summary>
	/// Runs whenever the brick is destroyed, including on scene unload, when life_coin may be
	/// destroyed first.
	/// </summary>
	public virtual void OnDestroy ()
	{
		if (life_coin != null)
		{
			life_coin.renderer.enabled = true;
			life_coin.rigidbody.useGravity = true;
		}
	}

	public virtual void  Main (){
	}
}
