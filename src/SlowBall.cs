/*
 * On any collision, removes this object, spawns the part_sy effect at its position for about 0.2
 * seconds, and pushes the ball with a fixed velocity change.
 */
using System;
using UnityEngine;

[Serializable]
public class SlowBall : MonoBehaviour
{
    public GameObject ball;
    public GameObject part_sy;

    public virtual void  Start (){
    }
    public virtual void  Update (){
    }

   public virtual void OnCollisionEnter(Collision collision)
   {
        
        Destroy(gameObject);
        Destroy(Instantiate(part_sy,gameObject.transform.position,gameObject.transform.rotation),Time.deltaTime+0.2f);
        ball.rigidbody.AddForce(-1,-2,0,ForceMode.VelocityChange);
   }
    
    public virtual void  Main (){
    }
    
}
