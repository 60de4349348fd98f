/*
 * Steers sideways from the device's x tilt once Timer.Countdown passes 5, and keeps the screen
 * from sleeping.
 */
using UnityEngine;

[System.Serializable]
public class sense : MonoBehaviour
{
	
	public float  speed;
	public sense(){
		speed=100.0f;
		}
	public virtual void  Update()
	{
		if(Timer.Countdown>5){
			var dir= Vector3.zero;
			dir.x =Input.acceleration.x;
			
			// Tilt past about 0.707, whose square is 0.5, is capped to unit length.
			if(dir.sqrMagnitude > 0.5f)
		 	   dir.Normalize();
			
			//dir needs to apply to car
			dir*= Time.deltaTime;
			transform.Translate(dir* speed);
			}
	}
	
	void Start()
	{
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
}
