/*
 * Slides this object along x from touch drags and from the Horizontal arrow keys, keeping its x
 * between fixed limits. Each frame Update walks every touch: a touch that begins raycasts from the
 * camera and records the hit point. A moving touch shifts this object, and the ball when its
 * vertical velocity is exactly zero, by the first touch's horizontal delta, then snaps x back to a
 * limit if it went past. After the touch loop, held arrow keys move it at a speed that builds each
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveSlidr : MonoBehaviour
{
    private Vector2 first_pos;           //position of touch beg
    private Vector2 last_pos;            //position of touch end
    private Ray ray;
    private RaycastHit rayCastHit;
    private float arrowSpeed;
    /// <summary>
    /// Turns the touch delta in pixels into world movement per second; it is used only for touch
    /// moves.
    /// </summary>
    private float speed = 3.0f;           
    private float xAxis;
    private float distance = 20.0f;
    public GameObject ball;

    public virtual void  Start (){
    

    }
    
    public virtual void  Update (){


        foreach (var touch in Input.touches){
 
            if (touch.phase == TouchPhase.Began){

                ray = Camera.main.ScreenPointToRay(touch.position);
                // A miss leaves first_pos and last_pos as they were.
                if(Physics.Raycast(ray,out rayCastHit))        //returns position where ray hit a collider
                {
             
                    first_pos = rayCastHit.point;
                    last_pos = rayCastHit.point;
                    
                }            
            }

            if (touch.phase == TouchPhase.Moved){

                // x is read before this frame's move, so the limit checks below test the position
                // from before the translation.
                xAxis = transform.position.x;
                Debug.Log(xAxis.ToString());
             
                var deltaPosition = Input.GetTouch (0).deltaPosition;

                // Moves only when heading left while right of the left limit, or heading right
                // while left of the right limit; a delta exactly equal to the threshold matches
                // neither side.
                if((deltaPosition.x < 0.02847147f && xAxis > -2.201356f) || (deltaPosition.x > 0.02847147f && xAxis < 2.200374f) )
                {
                    
                // For example, a delta of 10 pixels, a frame time of 0.016 s and a speed of 3 give
                // a shift of 0.48 units.
                transform.Translate ( deltaPosition.x*Time.deltaTime * speed,0,0);      //with a constant speed

                  // The ball follows this object only while it has no vertical velocity, so once
                  // it moves up or down it travels on its own.
                  if(ball.rigidbody.velocity.y ==0)
                    {
                    ball.transform.Translate ( deltaPosition.x*Time.deltaTime * speed,0,0);
                    }
                }


                // Snaps back to the left limit when x is past a nearer threshold while moving
                // left, or past a farther one in either direction.
                if((deltaPosition.x < 0.02847147f && xAxis < -2.220029f) || (xAxis < -2.369429f) )       
                {
                    Debug.Log("Exceeding left");
                    transform.position = new Vector3(-2.201356f,transform.position.y,transform.position.z);
                }

                if((deltaPosition.x > 0.02847147f && xAxis > 2.200374f) || xAxis > 2.366705f)
                {
                    Debug.Log("Exceeding right");
                    transform.position = new Vector3(2.200374f,transform.position.y,transform.position.z);
                }


                // These tighter limits apply only when the x scale equals this exact value.
                if((transform.localScale.x == 0.6219333f) && deltaPosition.x < 0.02847147f && xAxis < -2.092072f )
                {
                     transform.position = new Vector3(-2.092072f,transform.position.y,transform.position.z);
                }
                if((transform.localScale.x == 0.6219333f) && deltaPosition.x > 0.02847147f && xAxis > 2.116845f )
                {
                    Debug.Log("Exceeding right");
                    transform.position = new Vector3(2.155562f,transform.position.y,transform.position.z);
                }

           
            }

            if (touch.phase == TouchPhase.Stationary){

            }

        }

        // Keyboard movement speeds up, since arrowSpeed grows by 0.3 every frame the key is held;
        // it goes back to 0 once no arrow key is held.
        if(Input.GetButton("Horizontal")){
                
                xAxis = transform.position.x;

                if(Input.GetKey (KeyCode.LeftArrow)){

                    if(xAxis > -1.68561f ){
                        arrowSpeed = arrowSpeed+0.3f;
                    transform.Translate(Vector3.left * Time.deltaTime *arrowSpeed);
                    }
                    if(xAxis < -1.68561f){
                        Debug.Log("Exceeding left");
                        transform.position = new Vector3(-1.68561f,transform.position.y,transform.position.z);
                    }
                   
                }

                 if(Input.GetKey (KeyCode.RightArrow)){
                    if(xAxis < 2.17f ){
                        arrowSpeed = arrowSpeed+0.3f;
                    transform.Translate(Vector3.right * Time.deltaTime*arrowSpeed);
                    }
                }

            }else{
                arrowSpeed = 0;
            }

    }
    
    public virtual void onCollisionEnter ( Collision collision  ){
   if(collision.transform.gameObject.name == "RightWall"){
            Debug.Log("Collided");
            // Stops both the movement and the spin of this object's rigidbody.
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;
            rigidbody.AddForce(0,0,0,ForceMode.Impulse);
            }

    }

    
    public virtual void  Main (){
    }
    
}
