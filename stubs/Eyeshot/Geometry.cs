// Stand-in for Eyeshot's devDept.Geometry (a commercial library no registry serves):
// only the members that SeeEyeShotViewer calls.
using System;

namespace devDept.Geometry
{
    public class Point3D
    {
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public static Point3D operator +(Point3D a, Point3D b)
        {
            return new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }
    }

    public class Vector3D : Point3D
    {
        public Vector3D(double x, double y, double z) : base(x, y, z)
        {
        }
    }

    public class Quaternion
    {
        public Quaternion(double x, double y, double z, double w)
        {
        }
    }

    public class Plane
    {
        public Plane(Point3D origin, Vector3D normal)
        {
        }
    }

    /// <summary>
    /// Rotation by an angle in radians about an axis (of any length) through a centre.
    /// </summary>
    public class Rotation
    {
        private readonly double _angle;
        private readonly Vector3D _axis;
        private readonly Point3D _center;

        public Rotation(double angle, Vector3D axis, Point3D center)
        {
            _angle = angle;
            _axis = axis;
            _center = center;
        }

        public Point3D Apply(Point3D p)
        {
            double length = Math.Sqrt(_axis.X * _axis.X + _axis.Y * _axis.Y + _axis.Z * _axis.Z);
            double kx = _axis.X / length, ky = _axis.Y / length, kz = _axis.Z / length;
            double vx = p.X - _center.X, vy = p.Y - _center.Y, vz = p.Z - _center.Z;
            double cos = Math.Cos(_angle), sin = Math.Sin(_angle);
            double dot = (kx * vx + ky * vy + kz * vz) * (1 - cos);
            // Rodrigues: v cos + (k x v) sin + k (k . v)(1 - cos)
            return new Point3D(
                _center.X + vx * cos + (ky * vz - kz * vy) * sin + kx * dot,
                _center.Y + vy * cos + (kz * vx - kx * vz) * sin + ky * dot,
                _center.Z + vz * cos + (kx * vy - ky * vx) * sin + kz * dot);
        }
    }
}
