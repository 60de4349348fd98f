/*
 * Handles the player's trigger hits and in-game GUI. Coins raise Score and are destroyed, while a
 * sheep shows an ad, freezes time and sets Hold, which brings up a Play Again / Exit panel. Two
 * top buttons set Paused and freeze time, opening a Resume / Exit panel, and the Hold and Paused
 * panels can both be drawn in one frame.
 */
using UnityEngine;

[System.Serializable]
public class Hit : MonoBehaviour
{
	public bool Hold;
	public bool Paused;
	public AudioClip Goat;
	public AudioClip Coin;
	public GUISkin Scorebtn;
	public GUISkin Pausebtn;
	public GUISkin Button;
	public int Score;
	public virtual void  Awake(){
		// Resets the time scale on load, because Play Again reloads the scene while time is still
		// frozen at zero.
		Time.timeScale = 1;
	}
    public virtual void  OnTriggerEnter(Collider hit)
    {
		//Call Score
        if (hit.gameObject.tag == "Coin") {
			Score=Score+1;
			Destroy(hit.gameObject);
				gameObject.GetComponent<AudioSource>().PlayOneShot(Coin);
		}
		
		else if (hit.gameObject.tag == "Sheep") {
			//Ads call
			AdBuddizBinding.ShowAd();
			Destroy(hit.gameObject);
				gameObject.GetComponent<AudioSource>().PlayOneShot(Goat);
				Hold=true;
			Time.timeScale = 0;
		}
    }
	 public virtual void  OnGUI()
    {
		 //Buutons SCore & Pause
		 GUI.skin=Scorebtn;
		// The score display also acts as a pause button, and Score + "" turns the int into its
		// label text.
		if (GUI.Button(new  Rect (50, 25, 100, 100),Score +""))
{
Paused=true;
				Time.timeScale = 0;
}	
		GUI.skin=Pausebtn;
if (GUI.Button(new  Rect (200, 25, 100, 100),""))
{
Paused=true;
				Time.timeScale = 0;
}
		//all Buttons  Hit or Pause
if(Hold){
		GUILayout.BeginArea(new  Rect ((Screen.width/40), (Screen.height/3), Screen.width, Screen.height));
				GUILayout.BeginHorizontal();
				
				
				GUILayout.FlexibleSpace();
				GUILayout.Space(0);
				GUI.skin = Button;
				if(GUILayout.Button("Play Again",GUILayout.Height(100), GUILayout.Width(250)))
				{
					Application.LoadLevel(Application.loadedLevel);
					Hold=false;
				}
				GUI.skin = Button;
				GUILayout.Space(30);
				if(GUILayout.Button (" Exit ",GUILayout.Height(100), GUILayout.Width(250)))
					Application.Quit();
				
				GUILayout.FlexibleSpace();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
		}
		if(Paused){
				GUILayout.BeginArea(new  Rect ((Screen.width/40), (Screen.height/3), Screen.width, Screen.height));
				GUILayout.BeginHorizontal();
				
				
				GUILayout.FlexibleSpace();
				GUILayout.Space(0);
				GUI.skin = Button;
				if(GUILayout.Button("Resume",GUILayout.Height(100), GUILayout.Width(250)))
				{
					// Resuming keeps time frozen if a sheep hit has already set Hold, so the Play
					// Again panel stays over a stopped game.
					Time.timeScale = Hold ? 0 : 1;
					Paused=false;
				}
				GUI.skin = Button;
				GUILayout.Space(30);
				if(GUILayout.Button (" Exit ",GUILayout.Height(100), GUILayout.Width(250)))
						Application.LoadLevel(2);
				
				GUILayout.FlexibleSpace();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
		}
	}
}
