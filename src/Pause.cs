/*
 * Draws a pause button every frame and, while the static Paused flag is 1, a centered Resume /
 * Quit menu; Button.cs reads the same flag.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour
{
	
	public GUISkin  guiSkin;
	public static int Paused;
	void OnGUI()
	{
				GUI.skin=guiSkin;
				 GUI.Button(new  Rect (650, Screen.height/9, 70, 70)," II ");
				// Freezing time and setting Paused to 1 right after the click makes the menu below
				// appear in the same GUI pass.
				if (GUI.changed)
				{
				Time.timeScale=0;
				Paused=1;
				}
		if(Paused==1){
				GUI.skin=guiSkin;
				GUILayout.BeginArea(new  Rect (0, 0, Screen.width, Screen.height));
				GUILayout.BeginHorizontal();
				
				
				GUILayout.FlexibleSpace();
				GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				
				GUILayout.Space(0);
				if(GUILayout.Button("Resume",GUILayout.Height(100), GUILayout.Width(250)))
				{
					// Clearing the flag hides both this menu and the one drawn by Button.cs.
					Paused=0;
				  Time.timeScale = 1;
				}
				GUI.skin=guiSkin;
				GUILayout.Space(40);
				if(GUILayout.Button (" Quit",GUILayout.Height(100), GUILayout.Width(250)))
					Application.Quit();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndVertical();
				GUILayout.FlexibleSpace();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
		}
	}
}
