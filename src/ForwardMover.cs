using UnityEngine;

[System.Serializable]
public class ForwardMover : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// This counter is separate from Timer.HEALTH. Forward motion starts once this one passes 5.
    /// </summary>
    public static int HEALTH;
       public virtual void  subtract()
            {
                HEALTH= HEALTH+1;
                }
    public virtual void  Update()
    {
        if (GUI.enabled)
        {
            if (ForwardMover.HEALTH > 5)
                transform.Translate(Vector3.forward * speed * Time.deltaTime);
        }
    }
    void Start()
    {
        HEALTH=0;
        // First call after 2 s, then once every second.
        InvokeRepeating("subtract", 2, 1);
    }
}
