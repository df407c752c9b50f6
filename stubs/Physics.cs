// Stand-in for Unity's physics and camera: no simulation. A collider is a box of the given size
// about its object's position (not turned); a rigidbody keeps the velocity and the forces it is
// given; a screen point's ray runs straight ahead (+z) from the camera, offset by the point.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 force;

        public void AddForce(Vector3 force)
        {
            this.force = this.force + force;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Camera : Component
    {
        // The first active object tagged "MainCamera".
        public static Camera main => Engine.objects.Where(o => o.active && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
        }
    }

    public static class Physics
    {
        // The nearest active collider whose box the ray crosses within the distance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit { distance = distance };
            foreach (GameObject o in Engine.objects)
            {
                Collider c = o.collider;
                float near = 0, far = hitInfo.distance;
                if (c == null || !o.active || !Crosses(ray.origin.x, ray.direction.x, o.transform.position.x, c.size.x, ref near, ref far)
                    || !Crosses(ray.origin.y, ray.direction.y, o.transform.position.y, c.size.y, ref near, ref far)
                    || !Crosses(ray.origin.z, ray.direction.z, o.transform.position.z, c.size.z, ref near, ref far))
                {
                    continue;
                }
                hitInfo = new RaycastHit { collider = c, distance = near };
            }
            return hitInfo.collider != null;
        }

        // Narrows [near, far] to where the ray lies within the box along one axis.
        static bool Crosses(float origin, float direction, float centre, float size, ref float near, ref float far)
        {
            float min = centre - size / 2, max = centre + size / 2;
            if (direction == 0)
            {
                return origin >= min && origin <= max;
            }
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }
}
