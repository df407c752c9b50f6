/*
 * Spins this object around its vertical axis at speed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class camera : MonoBehaviour
{
    public int speed = -2;

    public float timer;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        Vector3 v = transform.eulerAngles;
        // The angle is set from the total elapsed time rather than added to. With speed -2, the
        // yaw after 10 seconds is -20 degrees.
        v.y = speed * timer;
        transform.eulerAngles = v;
    }
}
