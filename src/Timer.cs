/*
 * Runs the start countdown that sense.cs also reads. From two seconds after Start it ticks once
 * per second, showing the count on the Start text, then GO at 6 along with one distance per tick,
 * then clearing both texts from 7.
 */
using UnityEngine;

[System.Serializable]
public class Timer : MonoBehaviour
{
	public static int Countdown;
	public int distance;
	public virtual void  subtract()
	{
		Countdown= Countdown+1;
		GameObject.Find("Start").GetComponent<GUIText>().text =""+Countdown;
		if (Countdown > 5)
		{    
				distance=distance+1;
			  GameObject.Find("Start").GetComponent<GUIText>().text =" GO ";
				GameObject.Find("Warning Text").GetComponent<GUIText>().text ="";
						
		}
		
		if (Countdown > 6)
		{    
			GameObject.Find("Start").GetComponent<GUIText>().text ="";
			GameObject.Find("Warning Text").GetComponent<GUIText>().text ="";
			
		
		}
	}
	
	public virtual void Update()
	{
		// Once the countdown passes 5, each mouse press adds 3 to distance on top of the 1 added
		// per tick.
		if (Input.GetMouseButtonDown(0) && Countdown > 5)
		{
				distance=distance+ 3;
				
			}
	}    
    
	void Start()
    {
		Countdown=0;
		InvokeRepeating("subtract", 2, 1);
    }
}
