/*
 * Draws a fixed Restart button, and a click, seen through GUI.changed, reloads the currently
 * loaded scene.
 */
using UnityEngine;

[System.Serializable]
public class Restart : MonoBehaviour
{
        void OnGUI()
        {
                 GUI.Button(new  Rect (180, 20, 70, 40),"Restart");
                if (GUI.changed)
                {
                        Application.LoadLevel(Application.loadedLevel);
                        }
        }
}
