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
        float sped;
        Vector3 v;
        // Sets absolute yaw to speed times elapsed seconds. With speed -2, yaw is -6 degrees after
        // 3 seconds.
        sped = speed * timer;
        v = transform.eulerAngles;
        v.y = sped;
        transform.eulerAngles = v;
    }
}
