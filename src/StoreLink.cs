/*
 * Tints a clickable object yellow on enter and white on exit, with a click sound each time, and
 * releasing the mouse over it opens an app store page.
 */
using UnityEngine;

[System.Serializable]
public class StoreLink : MonoBehaviour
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
    public virtual void  OnMouseUp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.CarRaid");
    }
}
