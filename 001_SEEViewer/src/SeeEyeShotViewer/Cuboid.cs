/*
 * Builds a box from six quad faces centred on a reference point, turns it about a vertical axis
 * through that point, and adds each face to a viewer layer. The constructor only stores the centre
 * and sizes. DrawCuboid does all the geometry each time it is called, so every call adds a new set
 * of six entities.
 */
using System;
using devDept.Geometry;
using devDept.Eyeshot.Entities;

namespace SeeEyeShotViewer
{
    class Cuboid
    {
        private readonly double _mHeight;
        private readonly double _mLength;
        private readonly Point3D _mReference;

        private readonly double _mWidth;
        private System.Drawing.Color _color;

        /// <summary>
        /// Reference is the centre of the box, not a corner: width spans X, length spans Y and
        /// height spans Z, each split evenly either side of the centre.
        /// </summary>
        public Cuboid(Point3D reference, double width, double length, double height, double angle, System.Drawing.Color color)
        {
            _mReference = reference;
            _mWidth = width;
            _mLength = length;
            _mHeight = height;
            this._color = color;
        }

        public void DrawCuboid(SeeViewer see, int layerIndex, System.Drawing.Color color, double aAngle, bool aSelectable, bool selected = false)
        {
            // Corners p1 to p4 lie on the -X side and p5 to p8 on the +X side in the same Y/Z
            // order; for example, reference (0,0,0), width 2, length 4 and height 6 give p1
            // (-1,-2,-3) and p7 (1,2,3).
            var p1 = new Point3D(_mReference.X - _mWidth / 2, _mReference.Y - _mLength / 2, _mReference.Z - _mHeight / 2);

            var p2 = new Point3D(_mReference.X - _mWidth / 2, _mReference.Y + _mLength / 2, _mReference.Z - _mHeight / 2);

            var p3 = new Point3D(_mReference.X - _mWidth / 2, _mReference.Y + _mLength / 2, _mReference.Z + _mHeight / 2);

            var p4 = new Point3D(_mReference.X - _mWidth / 2, _mReference.Y - _mLength / 2, _mReference.Z + _mHeight / 2);

            var p5 = new Point3D(_mReference.X + _mWidth / 2, _mReference.Y - _mLength / 2, _mReference.Z - _mHeight / 2);

            var p6 = new Point3D(_mReference.X + _mWidth / 2, _mReference.Y + _mLength / 2, _mReference.Z - _mHeight / 2);

            var p7 = new Point3D(_mReference.X + _mWidth / 2, _mReference.Y + _mLength / 2, _mReference.Z + _mHeight / 2);

            var p8 = new Point3D(_mReference.X + _mWidth / 2, _mReference.Y - _mLength / 2, _mReference.Z + _mHeight / 2);

            // The faces are, in order, -X, -Y, -Z, +Y, +Z and +X; each quad lists its corners in
            // order around its edge, so no face crosses itself.
            var q1 = new Quad(p1, p2, p3, p4);

            var q2 = new Quad(p4, p8, p5, p1);

            var q3 = new Quad(p1, p2, p6, p5);

            var q4 = new Quad(p2, p6, p7, p3);

            var q5 = new Quad(p4, p8, p7, p3);

            var q6 = new Quad(p5, p6, p7, p8);

            // The angle is given in degrees and converted to radians, so 90 becomes π/2; the axis
            // (0,0,100) points along Z, and pivoting on the centre keeps the box in place while it
            // turns.
            Rotation rotationTransformation = new Rotation(aAngle * Math.PI / 180, new Vector3D(0, 0, 100), _mReference);

            q1.TransformBy(rotationTransformation);
            q2.TransformBy(rotationTransformation);
            q3.TransformBy(rotationTransformation);
            q4.TransformBy(rotationTransformation);
            q5.TransformBy(rotationTransformation);
            q6.TransformBy(rotationTransformation);

            // Faces are rotated before they are added, so the viewer receives their final
            // positions.
            see.AddEntity(q1, layerIndex, ref color);
            see.AddEntity(q2, layerIndex, ref color);
            see.AddEntity(q3, layerIndex, ref color);
            see.AddEntity(q4, layerIndex, ref color);
            see.AddEntity(q5, layerIndex, ref color);
            see.AddEntity(q6, layerIndex, ref color);

            // This code makes the drawn cuboid selectable

            q1.Selectable = aSelectable;
            q2.Selectable = aSelectable;
            q3.Selectable = aSelectable;
            q4.Selectable = aSelectable;
            q5.Selectable = aSelectable;
            q6.Selectable = aSelectable;

            // Selection state is only applied when the faces are selectable, so an unselectable
            // cuboid leaves each quad's default Selected value unchanged.
            if (aSelectable)
            {
                q1.Selected = selected;
                q2.Selected = selected;
                q3.Selected = selected;
                q4.Selected = selected;
                q5.Selected = selected;
                q6.Selected = selected;
            }
        }
    }
}
