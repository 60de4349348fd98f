using UnityEngine;

[System.Serializable]
public class ForwardMover : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// This counter is separate from Timer.Countdown. Forward motion starts once this one passes 5.
    /// </summary>
    public static int Countdown;
       public virtual void  subtract()
            {
                Countdown= Countdown+1;
                }
    public virtual void  Update()
    {
        if (GUI.enabled)
        {
            if (ForwardMover.Countdown > 5)
                transform.Translate(Vector3.forward * speed * Time.deltaTime);
        }
    }
    void Start()
    {
        Countdown=0;
        // First call after 2 s, then once every second.
        InvokeRepeating("subtract", 2, 1);
    }
}
