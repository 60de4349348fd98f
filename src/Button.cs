/*
 * Draws a centered pause menu whenever the shared Pause.Paused flag equals 1, with a Resume button
 * that clears the flag and restores the time scale, and a Quit button that exits the application.
 */
using UnityEngine;

[System.Serializable]
public class Button : MonoBehaviour
{
	public GUISkin guiSkin;
	
    public virtual void  OnGUI()
    {

		if(Pause.Paused==1){ //BUTTONS
		GUI.skin = guiSkin;
GUILayout.BeginArea(new Rect(0,0,Screen.width,Screen.height));
GUILayout.BeginHorizontal();


GUILayout.FlexibleSpace();
	GUILayout.BeginVertical();
GUILayout.FlexibleSpace();


GUILayout.Space(0);
if(GUILayout.Button("Resume",GUILayout.Height(50), GUILayout.Width(150)))
{
	Pause.Paused=0;
	Time.timeScale = 1;
}
GUI.skin = guiSkin;
GUILayout.Space(40);
if(GUILayout.Button (" Quit",GUILayout.Height(50), GUILayout.Width(150)))
Application.Quit();

GUILayout.FlexibleSpace();
	GUILayout.EndVertical();
GUILayout.FlexibleSpace();

GUILayout.EndHorizontal();
GUILayout.EndArea();
		}
    }
}
