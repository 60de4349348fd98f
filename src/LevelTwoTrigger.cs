/*
 * Loads scene index 2 when this trigger touches an object tagged LEVEL2.
 */
using UnityEngine;

[System.Serializable]
public class LevelTwoTrigger : MonoBehaviour
{
    public virtual void  OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "LEVEL2")
        {
            Application.LoadLevel(2);
		}
    }
}
