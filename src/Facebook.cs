/*
 * Gives hover feedback on a clickable scene object: entering tints it yellow and leaving restores
 * white, each playing the click clip, and releasing the mouse over it opens a web page.
 */
using UnityEngine;

[System.Serializable]
public class Facebook : MonoBehaviour
{
	public AudioClip click;
    public virtual void  OnMouseEnter()
    {
        gameObject.GetComponent<Renderer>().material.color = Color.yellow;
		gameObject.GetComponent<AudioSource>().PlayOneShot(click);
    }
    
    public virtual void  OnMouseExit()
    {
        gameObject.GetComponent<Renderer>().material.color = Color.white;
		gameObject.GetComponent<AudioSource>().PlayOneShot(click);
    }
	 public virtual void  OnMouseUp(){
		 Application.OpenURL("https://www.facebook.com/");
	 }
}
