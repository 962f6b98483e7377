// Plain stand-in for Vectrosity (VectorLine, LineType, Joins), written for this project from its callers in src/.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum LineType
    {
        Continuous,
        Discrete
    }

    public enum Joins
    {
        Weld,
        None
    }

    /// <summary>
    /// A line through 3D points. It keeps its points, colour and width; Draw3D only counts that it
    /// was drawn, as nothing is rendered here.
    /// </summary>
    public class VectorLine
    {
        /// <summary>The camera set by SetCamera3D.</summary>
        public static Camera camera3D;

        public string name;
        public List<Vector3> points3;
        public Texture texture;
        public Color color = Color.white;
        public float lineWidth;
        public LineType lineType;
        public Joins joins;
        public int drawCount;

        public VectorLine(string name, List<Vector3> points, float width, LineType lineType, Joins joins)
            : this(name, points, null, width, lineType, joins)
        {
        }

        public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType, Joins joins)
        {
            this.name = name;
            this.points3 = points ?? new List<Vector3>();
            this.texture = texture;
            this.lineWidth = width;
            this.lineType = lineType;
            this.joins = joins;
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
            drawCount++;
        }

        public static void SetCamera3D(Camera camera)
        {
            camera3D = camera;
        }

        /// <summary>Removes the line and clears the caller's reference to it.</summary>
        public static void Destroy(ref VectorLine line)
        {
            line = null;
        }
    }
}
