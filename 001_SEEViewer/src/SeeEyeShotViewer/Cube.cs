/*
 * Adds a cube to the viewer as six separate Quad faces. The cube is centred on aOrigin with edge
 * length aRadius and turned by aAngle degrees about an axis parallel to Z through the origin. Each
 * face is added on the given layer and colour, then gets the selectable and selected flags.
 */
using System;
using System.Drawing;
using devDept.Geometry;
using devDept.Eyeshot;
using devDept.Eyeshot.Labels;
using devDept.Eyeshot.Entities;

namespace SeeEyeShotViewer
{
    class Cube
    {
        private SeeViewer see;
        public void DrawCube(SeeViewer aSee3DViewer, Point3D aOrigin, double aRadius, int layerIndex, System.Drawing.Color color, double aAngle, bool aSelectable, bool selected = false)
        {
            see = aSee3DViewer;
            // Halves the size to get the offset from the centre to each face; for example, aRadius
            // 10 at (0,0,0) puts the corners at ±5, giving edges of length 10.
            aRadius /= 2;
            // p1 to p4 lie on the x = -half face and p5 to p8 on the x = +half face, with matching
            // Y and Z pattern.
            var p1 = new Point3D(aOrigin.X - aRadius, aOrigin.Y - aRadius, aOrigin.Z - aRadius);
            var p2 = new Point3D(aOrigin.X - aRadius, aOrigin.Y + aRadius, aOrigin.Z - aRadius);
            var p3 = new Point3D(aOrigin.X - aRadius, aOrigin.Y + aRadius, aOrigin.Z + aRadius);
            var p4 = new Point3D(aOrigin.X - aRadius, aOrigin.Y - aRadius, aOrigin.Z + aRadius);

            var p5 = new Point3D(aOrigin.X + aRadius, aOrigin.Y - aRadius, aOrigin.Z - aRadius);
            var p6 = new Point3D(aOrigin.X + aRadius, aOrigin.Y + aRadius, aOrigin.Z - aRadius);
            var p7 = new Point3D(aOrigin.X + aRadius, aOrigin.Y + aRadius, aOrigin.Z + aRadius);
            var p8 = new Point3D(aOrigin.X + aRadius, aOrigin.Y - aRadius, aOrigin.Z + aRadius);

            // q1 and q6 are the -X and +X faces, q2 and q4 the -Y and +Y faces, and q3 and q5 the
            // -Z and +Z faces.
            var q1 = new Quad(p1, p2, p3, p4);
            var q2 = new Quad(p4, p8, p5, p1);
            var q3 = new Quad(p1, p2, p6, p5);
            var q4 = new Quad(p2, p6, p7, p3);
            var q5 = new Quad(p4, p8, p7, p3);
            var q6 = new Quad(p5, p6, p7, p8);

            // Converts degrees to radians, so aAngle 90 gives PI/2; the pivot is aOrigin, so the
            // cube turns in place.
            Rotation rotationTransformation = new Rotation(aAngle * Math.PI / 180, new Vector3D(0, 0, 100), aOrigin);

            q1.TransformBy(rotationTransformation);
            q2.TransformBy(rotationTransformation);
            q3.TransformBy(rotationTransformation);
            q4.TransformBy(rotationTransformation);
            q5.TransformBy(rotationTransformation);
            q6.TransformBy(rotationTransformation);

            aSee3DViewer.AddEntity(q1, layerIndex, ref color);
            aSee3DViewer.AddEntity(q2, layerIndex, ref color);
            aSee3DViewer.AddEntity(q3, layerIndex, ref color);
            aSee3DViewer.AddEntity(q4, layerIndex, ref color);
            aSee3DViewer.AddEntity(q5, layerIndex, ref color);
            aSee3DViewer.AddEntity(q6, layerIndex, ref color);

            q1.Selectable = aSelectable;
            q2.Selectable = aSelectable;
            q3.Selectable = aSelectable;
            q4.Selectable = aSelectable;
            q5.Selectable = aSelectable;
            q6.Selectable = aSelectable;

            // Selected is only assigned when the faces are selectable, so with aSelectable false
            // the selected argument has no effect.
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
