/*
 * While the left mouse button is held, raycasts from the mouse into the scene each frame. If the
 * hit object is named pauseB, zeroes the ball's linear and angular velocity.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
    private Ray ray;
    private RaycastHit rayCastHit;
    public GameObject ball;
    public virtual void  Start (){
    }
    public virtual void  Update (){
        
        if (Input.GetMouseButton(0)){
            ray = Camera.main.ScreenPointToRay (Input.mousePosition);        
        
            if(Physics.Raycast(ray,out rayCastHit) && rayCastHit.transform.name == "pauseB"){
                Debug.Log("Hittt");
                ball.rigidbody.velocity = Vector3.zero;
                ball.rigidbody.angularVelocity = Vector3.zero;
            }
        }
        
    }
    
    
    public virtual void  Main (){
    }
    
}
