using UnityEngine;

namespace Ralnetia
{
    public static class Utils
    {

        public static void DrawPlane(Vector3 normal, Vector3 position, float radius)
        {
            Vector3 side1, side2, point1, point2, point3, point4;
            Quaternion rotation;

            // When normal points straight along forward or back, its cross product with forward is
            // zero, so up is used instead. The side vector's length is normal.magnitude * radius:
            // normal (0,0,2) with radius 1 gives (-2,0,0).
            if (normal.normalized != Vector3.forward && normal.normalized != Vector3.back)
                side1 = Vector3.Cross(normal, Vector3.forward).normalized * normal.magnitude * radius;
            else
                side1 = Vector3.Cross(normal, Vector3.up).normalized * normal.magnitude * radius;

            point1 = position + side1;
            point2 = position - side1;

            // Turning the side vector 90° about the normal gives the second in-plane axis, so the
            // four points form a square centred on position.
            rotation = Quaternion.AngleAxis(90.0f, normal);
            side1 = rotation * side1;

            point3 = position + side1;
            point4 = position - side1;

            // Draws both diagonals and the four edges of the square.
            Debug.DrawLine(point1, point2, Color.green);
            Debug.DrawLine(point3, point4, Color.green);
            Debug.DrawLine(point1, point3, Color.green);
            Debug.DrawLine(point3, point2, Color.green);
            Debug.DrawLine(point2, point4, Color.green);
            Debug.DrawLine(point4, point1, Color.green);
            Debug.DrawRay(position, normal, Color.blue);
        }
    }

    [System.Serializable]
    public class FixedTarget
    {
        public Transform target;    //transform for the point
        public int indicatorID;    //this represent the place of this transform in the indicators list inside the minimap
    }

}
