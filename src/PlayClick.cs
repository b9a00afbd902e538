/*
 * Clicking this object zeroes the shared brick counter in DestroyBrick and then loads the named
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayClick : MonoBehaviour
{
    private Ray ray;
    private RaycastHit rayCastHit;

    public virtual void  Start (){
    
    }
    
    public virtual void  Update (){
                            
    }
    public virtual void  OnMouseDown (){
        DestroyBrick.count1 = 0;
        Application.LoadLevel ("Pongstyle11-9-14");
    }
    
    public virtual void  Main (){
    }
    
}
