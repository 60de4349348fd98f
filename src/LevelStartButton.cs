/*
 * Turns the menu object green on hover and white on exit, playing the click clip each time, and
 * releasing the mouse over it shows an ad and then loads scene index 1.
 */
using UnityEngine;

[System.Serializable]
public class LevelStartButton : MonoBehaviour
{
	public AudioClip click;
    public virtual void  OnMouseEnter()
    {
        gameObject.GetComponent<Renderer>().material.color = Color.green;
		gameObject.GetComponent<AudioSource>().PlayOneShot(click);
    }
    
    public virtual void  OnMouseExit()
    {
        gameObject.GetComponent<Renderer>().material.color = Color.white;
		gameObject.GetComponent<AudioSource>().PlayOneShot(click);
    }
	 public virtual void  OnMouseUp(){
		 AdBuddizBinding.ShowAd();
	
		 	Application.LoadLevel(1);
		 	}
}
