/*
 * Each frame keeps the object within x from -10 to 10 and y from 0.5 to 1.
 */
using UnityEngine;

[System.Serializable]
public class PositionClamp : MonoBehaviour
{
    public virtual void  Update()
    {
        Vector3 position = transform.position;
        position.x = Mathf.Clamp (position.x, -10, 10);
        position.y = Mathf.Clamp(position.y, 0.5f, 1);
        transform.position = position;

    }
}
