/*
 * Handles a brick that breaks on its second hit. Each collision plays the sound, waits 0.1 s and
 * raises the shared DestroyBrick.count1. The second collision also removes this object and the
 * object named "40", and adds 20 to the score of every Level class whose check flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class StrongDestroy : MonoBehaviour
{
	private int count = 0;
	
	public GameObject objs;
	
	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
	}

	public virtual IEnumerator OnCollisionEnter (Collision collision)
	{
		audio.Play();
		yield return new WaitForSeconds(0.1f);
		DestroyBrick.count1++;
		Debug.Log(DestroyBrick.count1.ToString());
		count ++;
		if(count == 2)
		{
			audio.Play();
			yield return new WaitForSeconds(0.1f);
			Destroy(gameObject);
			Destroy(GameObject.Find("40"));
			if(Level1.lvl1_check){
				Level1.score = Level1.score + 20; 
			}
			if(Level2.lvl2_check){
				Level2.score = Level2.score + 20;
				Level2.score1 =Level2.score1 + 20; 
			}
			if(Level3.lvl3_check){
				Level3.score = Level3.score + 20; 
				Level3.score1 =Level3.score1 + 20; 
			}
			if(Level4.lvl4_check){
				Level4.score = Level4.score + 20;
				Level4.score1 =Level4.score1 + 20; 
			}
			if(Level5.lvl5_check){
				Level5.score = Level5.score + 20;
				Level5.score1 =Level5.score1 + 20; 
			}
		}
	}
	
	public virtual void  Main (){
	}
	
}
