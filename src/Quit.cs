/*
 * Draws a fixed Quit button, and a click, seen through GUI.changed, exits the application.
 */
using UnityEngine;

[System.Serializable]
public class Quit : MonoBehaviour
{
   public virtual void  OnGUI()
        {
                 GUI.Button(new  Rect (750, 20, 70, 40),"Quit");
                if (GUI.changed)
                {
            Application.Quit();
                }
        }
}
