// Plain stand-in for Vectrosity (VectorLine, LineType, Joins), written for this project from its callers in src/.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum LineType
    {
        Continuous
    }

    public enum Joins
    {
        Weld
    }

    /// <summary>
    /// A line through 3D points. It keeps its points, colour and width; nothing is rendered here.
    /// </summary>
    public class VectorLine
    {
        public List<Vector3> points3;
        public Color color = Color.white;
        public float lineWidth;

        public VectorLine(string name, List<Vector3> points, float width, LineType lineType, Joins joins)
            : this(name, points, null, width, lineType, joins)
        {
        }

        public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType, Joins joins)
        {
            this.points3 = points ?? new List<Vector3>();
            this.lineWidth = width;
        }

        public void SetColor(Color color)
        {
            this.color = color;
        }

        public void SetWidth(float width)
        {
            lineWidth = width;
        }

        public void Draw3D()
        {
        }

        public static void SetCamera3D(Camera camera)
        {
        }

        /// <summary>Removes the line and clears the caller's reference to it.</summary>
        public static void Destroy(ref VectorLine line)
        {
            line = null;
        }
    }
}
