// Stand-in for Eyeshot's devDept.Eyeshot.Entities (a commercial library no registry serves):
// every entity keeps its points, its layer and its colour; nothing is rendered.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    public enum textAlignment
    {
        MiddleCenter
    }

    public abstract class Entity
    {
        protected Entity(params Point3D[] vertices)
        {
            Vertices = vertices;
            Selectable = true;
            Visible = true;
        }

        public Point3D[] Vertices { get; private set; }
        public bool Selected { get; set; }
        public bool Selectable { get; set; }
        public bool Visible { get; set; }
        public int LayerIndex { get; set; }
        public Color Color { get; set; }

        public void TransformBy(Rotation rotation)
        {
            // new points: the caller's points may be shared with other entities
            Vertices = Vertices.Select(rotation.Apply).ToArray();
        }
    }

    public class Quad : Entity
    {
        public Quad(Point3D p1, Point3D p2, Point3D p3, Point3D p4) : base(p1, p2, p3, p4)
        {
        }
    }

    public class Triangle : Entity
    {
        public Triangle(Point3D p1, Point3D p2, Point3D p3) : base(p1, p2, p3)
        {
        }
    }

    public class Line : Entity
    {
        public Line(Point3D start, Point3D end) : base(start, end)
        {
        }
    }

    public class LinearPath : Entity
    {
        public LinearPath(IEnumerable<Point3D> points) : base(points.ToArray())
        {
        }
    }

    public class Bar : Entity
    {
        public Bar(Point3D start, Point3D end, double radius, int slices) : base(start, end)
        {
        }
    }

    public class Joint : Entity
    {
        public Joint(Point3D center, double radius, int slices) : base(center)
        {
        }
    }

    public class EllipticalArc : Entity
    {
        // its points: the centre, then the arc's ends (angles in radians)
        public EllipticalArc(Point3D center, double radiusX, double radiusY, double startAngle, double endAngle)
            : base(center, At(center, radiusX, radiusY, startAngle), At(center, radiusX, radiusY, endAngle))
        {
        }

        private static Point3D At(Point3D center, double radiusX, double radiusY, double angle)
        {
            return new Point3D(center.X + radiusX * Math.Cos(angle), center.Y + radiusY * Math.Sin(angle), center.Z);
        }
    }

    public class Text : Entity
    {
        /// <summary>
        /// Text and height are dropped in this stub, unlike Eyeshot's Text, which keeps them as
        /// TextString and Height; only the insertion point is stored.
        /// </summary>
        public Text(Point3D insertionPoint, string textString, double height) : base(insertionPoint)
        {
        }

        public Text(double x, double y, double z, string textString, double height, textAlignment alignment)
            : this(new Point3D(x, y, z), textString, height)
        {
        }
    }
}

namespace devDept.Eyeshot.Labels
{
    /// <summary>Holds the namespace that Cube.cs names; the viewer draws no label.</summary>
    public abstract class Label
    {
    }
}
