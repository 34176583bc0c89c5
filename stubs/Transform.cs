// Stand-in for the engine's Transform: a child moves with its parent; rotation is kept as plain
// Euler angles in degrees.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentField;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get { return parentField ? parentField.position + localPosition : localPosition; }
            set { localPosition = parentField ? value - parentField.position : value; }
        }

        /// <summary>Setting it keeps the world position, as the engine does.</summary>
        public Transform parent
        {
            get { return parentField; }
            set
            {
                Vector3 keep = position;
                if (parentField)
                    parentField.children.Remove(this);
                parentField = value;
                if (value)
                    value.children.Add(this);
                position = keep;
            }
        }

        /// <summary>Turns about the axis through its own position, by an angle in radians.</summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            eulerAngles += axis * (angle * Mathf.Rad2Deg);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }
    }
}
