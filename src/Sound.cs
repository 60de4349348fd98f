/*
 * Toggles sound from a Mute button: each click flips this object's AudioSource mute flag, sets the
 * global listener volume to 0 or 1 to match, and swaps the skin's button background texture.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
	public Texture2D Mute;
	public Texture2D Loud;
	public static float Volume;

    public virtual void  Awake()
    {
        AudioListener.volume = 1;
    }
	void OnGUI()
	{
         GUI.Button(new  Rect (450, 25, 50, 50), "Mute");
		if (GUI.changed)
		{
				if (gameObject.GetComponent<AudioSource>().mute)
				{
						GUI.skin.button.normal.background=Mute;
							gameObject.GetComponent<AudioSource>().mute = false;
						AudioListener.volume = 1;
				} 
				else
				{
						GUI.skin.button.normal.background=Loud;
							gameObject.GetComponent<AudioSource>().mute = true;
					AudioListener.volume = 0;
						}
		}
	}
}
