/*
 * Moves the object along local z from the Vertical axis times speed per second, only once HEALTH,
 * incremented each second starting two seconds after Start, exceeds 5.
 */
using UnityEngine;

[System.Serializable]
public class player : MonoBehaviour
{
	 public float  speed;
	 	 public int  HEALTH;
	 public virtual void  subtract(){
		 	 	HEALTH= HEALTH+1;
				}
	 public player(){
		 speed=10.0f;
		 }
	 
    public virtual void  Update()
    { 
		// Uses its own per-instance counter, not Timer.Countdown.
		if(HEALTH>5){
        float z = Input.GetAxis("Vertical") * speed;
        z *= Time.deltaTime;
       	transform.Translate(0, 0, z);
			}
    }
    void Start()
    {
        InvokeRepeating("subtract", 2, 1);
    }
}
