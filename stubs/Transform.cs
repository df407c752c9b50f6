// Stand-in for Unity's Transform and its maths (Vector3, Vector2, Rect, Mathf, Random). The scripts
// turn about y alone, so a rotation here is a yaw only: x and z angles stay 0. A child follows its
// parent's position and yaw; the host sets a child's parent before its position.
using System;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent;
        Vector3 localPosition;
        float localYaw;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        // Kept in 0..360, as Unity does.
        public Vector3 eulerAngles
        {
            get { return new Vector3(0, Wrap(localYaw + (parent == null ? 0 : parent.eulerAngles.y)), 0); }
            set { localYaw = Wrap(value.y - (parent == null ? 0 : parent.eulerAngles.y)); }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // xAngle and zAngle are ignored here; Unity's Rotate turns about all three axes.
            localYaw = Wrap(localYaw + yAngle);
        }

        // Turns the forward axis (z) toward the target.
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            // Only the yaw follows the target, so a target above or below does not tilt the
            // forward axis, unlike Unity's LookAt, which points it straight at the target.
            eulerAngles = new Vector3(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }

        public Vector3 TransformPoint(Vector3 local)
        {
            double yaw = eulerAngles.y * Math.PI / 180;
            return position + new Vector3((float)(local.x * Math.Cos(yaw) + local.z * Math.Sin(yaw)), local.y, (float)(local.z * Math.Cos(yaw) - local.x * Math.Sin(yaw)));
        }

        public Vector3 InverseTransformPoint(Vector3 world)
        {
            double yaw = eulerAngles.y * Math.PI / 180;
            Vector3 d = world - position;
            return new Vector3((float)(d.x * Math.Cos(yaw) - d.z * Math.Sin(yaw)), d.y, (float)(d.x * Math.Sin(yaw) + d.z * Math.Cos(yaw)));
        }

        public bool IsChildOf(Transform other)
        {
            return this == other || (parent != null && parent.IsChildOf(other));
        }

        static float Wrap(float degrees)
        {
            degrees %= 360;
            return degrees < 0 ? degrees + 360 : degrees;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // max excluded
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
