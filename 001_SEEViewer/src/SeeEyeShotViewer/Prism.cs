/*
 * Builds closed, upright prisms in the viewer by lifting a flat outline of base points straight up
 * along Z by a given height and adding the resulting Quad and Triangle faces to one layer.
 * DrawPrism is the entry point and picks a face layout from the number of points: four and seven
 * points are built there, eight go to DrawTeeForm and twelve to DrawCrossForm. Each layout creates
 * its faces, adds them to the viewer with the instance's color, sets Selectable on them and, only
 * when they are selectable, copies the selection flag onto them. The color field is passed by
 * reference to each add, so it is state shared by all faces and all calls on one instance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Geometry;
using devDept.Eyeshot.Entities;

namespace SeeEyeShotViewer
{
    class Prism
    {
        /// <summary>
        /// Face color handed to every AddEntity call by reference; it is set once in the
        /// constructor, and any value written back through the ref carries over to later faces and
        /// later calls on this instance.
        /// </summary>
        Color _mColor;
        public Prism(Color aColor)
            { _mColor = aColor;
                }

         /// <summary>
         /// Extrudes an eight-point outline into twelve faces: two quads over the bottom cap, eight
         /// side walls (one per outline edge, including the closing edge from point 7 back to point
         /// 0) and two quads over the top cap. Top corner N+8 sits above base point N, e.g. p15 is
         /// point 7 lifted by A_height. The list needs at least eight points, since ElementAt
         /// throws past the end; points beyond the eighth are ignored.
         /// </summary>
         public void DrawTeeForm(SeeViewer aSeeLayoutViewer, int layerIndex, List<Point3D> list, double A_height, double angle, bool A_Selected, bool bSelectable)
        {

            Quad q0;
            Quad q1;
            Quad q2;
            Quad q3;
            Quad q4;
            Quad q5;

            Quad q6;
            Quad q7;
            Quad q8;
            Quad q9;
            Quad q10;
            Quad q11;

            Point3D p0 = list.ElementAt(0);
            Point3D p1 = list.ElementAt(1);
            Point3D p2 = list.ElementAt(2);
            Point3D p3 = list.ElementAt(3);
            Point3D p4 = list.ElementAt(4);
            Point3D p5 = list.ElementAt(5);
            Point3D p6 = list.ElementAt(6);
            Point3D p7 = list.ElementAt(7);

            // Adding (0,0,A_height) shifts only Z, so each top point stands directly over its base
            // point; a base point at (2,3,0) with height 5 gives (2,3,5). A negative height puts
            // the top below the base.
            Point3D p8 = list.ElementAt(0) + new Point3D(0, 0, A_height);
            Point3D p9 = list.ElementAt(1) + new Point3D(0, 0, A_height);
            Point3D p10 = list.ElementAt(2) + new Point3D(0, 0, A_height);
            Point3D p11 = list.ElementAt(3) + new Point3D(0, 0, A_height);
            Point3D p12 = list.ElementAt(4) + new Point3D(0, 0, A_height);
            Point3D p13 = list.ElementAt(5) + new Point3D(0, 0, A_height);
            Point3D p14 = list.ElementAt(6) + new Point3D(0, 0, A_height);
            Point3D p15 = list.ElementAt(7) + new Point3D(0, 0, A_height);

            // Bottom cap as two quads: q0 covers points 0,1,2,7 and q1 covers points 3,4,5,6.
            q0 = new Quad(p0, p1, p2, p7);
            q1 = new Quad(p3, p4, p5, p6);
            // q2 through q9 are the side walls, each joining one base edge to the matching top
            // edge, walking the outline backwards from edge 6-7 down to edge 0-1, then the closing
            // edge 7-0.
            q2 = new Quad(p6, p7, p15, p14);
            q3 = new Quad(p6, p14, p13, p5);
            q4 = new Quad(p4, p5, p13, p12);
            q5 = new Quad(p4, p12, p11, p3);
            q6 = new Quad(p3, p11, p10, p2);
            q7 = new Quad(p2, p10, p9, p1);
            q8 = new Quad(p1, p9, p8, p0);
            q9 = new Quad(p0, p8, p15, p7);
            // Top cap, using the lifted copies of the same corner groups as q0 and q1
            // (p8,p9,p10,p15 stand above points 0,1,2,7).
            q10 = new Quad(p8, p9, p10, p15);
            q11 = new Quad(p11, p12, p13, p14);

            // All faces go to the same layer with the same color; because _mColor is passed by
            // ref, a change AddEntity makes to it would also apply to the faces added after it.
            aSeeLayoutViewer.AddEntity(q0, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q1, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q2, layerIndex, ref _mColor);

            aSeeLayoutViewer.AddEntity(q3, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q4, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q5, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q6, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q7, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q8, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q9, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q10, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q11, layerIndex, ref _mColor);

            // Flags are set after the faces were handed to the viewer, on the same Quad objects;
            // Selectable is written for each face even when it is false.
            q0.Selectable = bSelectable;
            q1.Selectable = bSelectable;
            q2.Selectable = bSelectable;
            q3.Selectable = bSelectable;
            q4.Selectable = bSelectable;
            q5.Selectable = bSelectable;
            q6.Selectable = bSelectable;
            q7.Selectable = bSelectable;
            q8.Selectable = bSelectable;
            q9.Selectable = bSelectable;
            q10.Selectable = bSelectable;
            q11.Selectable = bSelectable;

            // Selected is only written for selectable faces, so with bSelectable false each face
            // keeps the Selected value a new Quad starts with.
            if (bSelectable)
            {
                q0.Selected = A_Selected;
                q1.Selected = A_Selected;
                q2.Selected = A_Selected;
                q3.Selected = A_Selected;
                q4.Selected = A_Selected;
                q5.Selected = A_Selected;
                q6.Selected = A_Selected;
                q7.Selected = A_Selected;
                q8.Selected = A_Selected;
                q9.Selected = A_Selected;
                q10.Selected = A_Selected;
                q11.Selected = A_Selected;
            }

        }

        /// <summary>
        /// Extrudes a twelve-point outline into eighteen faces: three bottom-cap quads, twelve side
        /// walls and three top-cap quads. Top corner N+12 sits above base point N, e.g. p23 is
        /// point 11 lifted by A_height. There is no q3 in this method; the walls run from q4 to
        /// q15. At least twelve points are required, or ElementAt throws.
        /// </summary>
        public void DrawCrossForm(SeeViewer aSeeLayoutViewer, int layerIndex, List<Point3D> list, double A_height, double angle, bool A_Selected, bool bSelectable)
        {
            Quad q0;
            Quad q1;
            Quad q2;
            Quad q4;
            Quad q5;

            Quad q6;
            Quad q7;
            Quad q8;
            Quad q9;
            Quad q10;
            Quad q11;

            Quad q12;
            Quad q13;
            Quad q14;
            Quad q15;
            Quad q16;
            Quad q17;

            Quad q18;

                    Point3D p0 = list.ElementAt(0);
                    Point3D p1 = list.ElementAt(1);
                    Point3D p2 = list.ElementAt(2);
                    Point3D p3 = list.ElementAt(3);
                    Point3D p4 = list.ElementAt(4);
                    Point3D p5 = list.ElementAt(5);
                    Point3D p6 = list.ElementAt(6);
                    Point3D p7 = list.ElementAt(7);
                    Point3D p8 = list.ElementAt(8);
                    Point3D p9 = list.ElementAt(9);
                    Point3D p10 = list.ElementAt(10);
                    Point3D p11 = list.ElementAt(11);

                    Point3D p12 = list.ElementAt(0) + new Point3D(0, 0, A_height);
                    Point3D p13 = list.ElementAt(1) + new Point3D(0, 0, A_height);
                    Point3D p14 = list.ElementAt(2) + new Point3D(0, 0, A_height);
                    Point3D p15 = list.ElementAt(3) + new Point3D(0, 0, A_height);
                    Point3D p16 = list.ElementAt(4) + new Point3D(0, 0, A_height);
                    Point3D p17 = list.ElementAt(5) + new Point3D(0, 0, A_height);
                    Point3D p18 = list.ElementAt(6) + new Point3D(0, 0, A_height);
                    Point3D p19 = list.ElementAt(7) + new Point3D(0, 0, A_height);
                    Point3D p20 = list.ElementAt(8) + new Point3D(0, 0, A_height);
                    Point3D p21 = list.ElementAt(9) + new Point3D(0, 0, A_height);
                    Point3D p22 = list.ElementAt(10) + new Point3D(0, 0, A_height);
                    Point3D p23 = list.ElementAt(11) + new Point3D(0, 0, A_height);

            // Bottom cap as three quads over the index groups 0,1,10,11 and 4,5,6,7 and 2,3,8,9;
            // q16, q17 and q18 repeat these groups on the top, in the same order.
            q0 = new Quad(p0, p1, p10, p11);
            q1 = new Quad(p4, p5, p6, p7);
            q2 = new Quad(p2, p3, p8, p9);

            // Side walls: q4 starts at the closing edge 11-0 and each next wall steps one edge
            // back along the outline, ending with q15 on edge 1-0, so each of the twelve edges
            // gets exactly one wall.
            q4 = new Quad(p0, p12, p23, p11);
            q5 = new Quad(p11, p23, p22, p10);
            q6 = new Quad(p10,p22, p21, p9);
            q7 = new Quad(p9, p21, p20, p8);
            q8 = new Quad(p8, p20, p19, p7);
            q9 = new Quad(p7, p19, p18, p6);
            q10 = new Quad(p6, p18, p17, p5);
            q11 = new Quad(p5, p17, p16, p4);
            q12 = new Quad( p4, p16, p15, p3);
            q13 = new Quad(p3,p15, p14, p2);
            q14 = new Quad(p2, p14, p13, p1);
            q15 = new Quad(p1,p13, p12, p0);

            q16 = new Quad(p12,p13, p22, p23);
            q17 = new Quad(p16, p17, p18, p19);
            q18 = new Quad(p14, p15, p20, p21);


            // Eighteen adds, one per face, all on layerIndex with the shared color.
            aSeeLayoutViewer.AddEntity(q0, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q1, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q2, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q4, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q5, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q6, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q7, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q8, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q9, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q10, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q11, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q12, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q13, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q14, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q15, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q16, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q17, layerIndex, ref _mColor);
            aSeeLayoutViewer.AddEntity(q18, layerIndex, ref _mColor);

            q0.Selectable = bSelectable;
            q1.Selectable = bSelectable;
            q2.Selectable = bSelectable;
            q4.Selectable = bSelectable;
            q5.Selectable = bSelectable;
            q6.Selectable = bSelectable;
            q7.Selectable = bSelectable;
            q8.Selectable = bSelectable;
            q9.Selectable = bSelectable;
            q10.Selectable = bSelectable;
            q11.Selectable = bSelectable;
            q12.Selectable = bSelectable;
            q13.Selectable = bSelectable;
            q14.Selectable = bSelectable;
            q15.Selectable = bSelectable;
            q16.Selectable = bSelectable;
            q17.Selectable = bSelectable;
            q18.Selectable = bSelectable;


            // As in DrawTeeForm, the selection state is copied only when the faces can be
            // selected.
            if (bSelectable)
            {
                q0.Selected = A_Selected;
                q1.Selected = A_Selected;
                q2.Selected = A_Selected;
                q4.Selected = A_Selected;
                q5.Selected = A_Selected;
                q6.Selected = A_Selected;
                q7.Selected = A_Selected;
                q8.Selected = A_Selected;
                q9.Selected = A_Selected;
                q10.Selected = A_Selected;
                q11.Selected = A_Selected;
                q12.Selected = A_Selected;
                q13.Selected = A_Selected;
                q14.Selected = A_Selected;
                q15.Selected = A_Selected;
                q16.Selected = A_Selected;
                q17.Selected = A_Selected;
                q18.Selected = A_Selected;
            }
        }


        /// <summary>
        /// Chooses a face layout by list.Count. For twelve points, and for any count other than 4,
        /// 7 or 8, the closing block below only touches the placeholder faces, which are never
        /// added to the viewer. A null list throws on Count.
        /// </summary>
        public void DrawPrism(SeeViewer aSeeLayoutViewer, int layerIndex, List<Point3D> list, double A_height, double angle, bool A_Selected, bool bSelectable)
        {
            if (list.Count == 8)
            {
                DrawTeeForm(aSeeLayoutViewer, layerIndex, list, A_height, angle, A_Selected, bSelectable);
                // The return keeps the eight-point case out of the closing block below.
                return;
            }
            else if (list.Count == 12)
            {
                DrawCrossForm(aSeeLayoutViewer, layerIndex, list, A_height, angle, A_Selected, bSelectable);
            }

            // Every face variable starts as a degenerate shape at the origin so that it is
            // definitely assigned for the shared flag block at the end, whichever branch ran.
            Quad q0 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q1 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q2 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q3 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q4 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q5 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q6 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q7 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q8 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q9 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Quad q10 = new Quad(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));

            Triangle tri0 = new Triangle(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Triangle tri1 = new Triangle(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Triangle tri2 = new Triangle(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));
            Triangle tri3 = new Triangle(new Point3D(0, 0, 0), new Point3D(0, 0, 0), new Point3D(0, 0, 0));

            // Four points: a box-like prism with bottom q0, top q5 and four side walls q1 to q4,
            // one per outline edge (3-0, 1-2, 2-3, 0-1). Top point N+4 sits above base point N.
            if (list.Count == 4)
            {
                Point3D p0 = list.ElementAt(0);
                Point3D p1 = list.ElementAt(1);
                Point3D p2 = list.ElementAt(2);
                Point3D p3 = list.ElementAt(3);
                Point3D p4 = list.ElementAt(0) + new Point3D(0, 0, A_height);
                Point3D p5 = list.ElementAt(1) + new Point3D(0, 0, A_height);
                Point3D p6 = list.ElementAt(2) + new Point3D(0, 0, A_height);
                Point3D p7 = list.ElementAt(3) + new Point3D(0, 0, A_height);

                q0 = new Quad(p0, p1, p2, p3);
                q1 = new Quad(p3, p0, p4, p7);
                q2 = new Quad(p1, p2, p6, p5);
                q3 = new Quad(p2, p3, p7, p6);
                q4 = new Quad(p0, p1, p5, p4);
                q5 = new Quad(p4, p5, p6, p7);


                aSeeLayoutViewer.AddEntity(q0, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q1, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q2, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q3, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q4, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q5, layerIndex, ref _mColor);
            }
            else if (list.Count == 7)
            {

                // Seven points: top point N+7 sits above base point N. The cap is not drawn as one
                // polygon but cut into two quads and one triangle, using two extra corners
                // computed below.
                Point3D p0 = list.ElementAt(0);
                Point3D p1 = list.ElementAt(1);
                Point3D p2 = list.ElementAt(2);
                Point3D p3 = list.ElementAt(3);
                Point3D p4 = list.ElementAt(4);
                Point3D p5 = list.ElementAt(5);
                Point3D p6 = list.ElementAt(6);
                Point3D p7 = list.ElementAt(0) + new Point3D(0, 0, A_height);
                Point3D p8 = list.ElementAt(1) + new Point3D(0, 0, A_height);
                Point3D p9 = list.ElementAt(2) + new Point3D(0, 0, A_height);
                Point3D p10 = list.ElementAt(3) + new Point3D(0, 0, A_height);
                Point3D p11 = list.ElementAt(4) + new Point3D(0, 0, A_height);
                Point3D p12 = list.ElementAt(5) + new Point3D(0, 0, A_height);
                Point3D p13 = list.ElementAt(6) + new Point3D(0, 0, A_height);


                // -1 means not yet found. X1 and Y1 come from edges 2-3 and 4-5: an edge with
                // equal Y supplies Y1, an edge with equal X supplies X1, and the Y test wins when
                // both hold. Example: p2=(0,5), p3=(4,5) gives Y1=5, and p4=(6,3), p5=(6,0) gives
                // X1=6, so InsertedPoint becomes (6,5). The coordinates are compared exactly.
                double X1 = -1;
                double Y1 = -1;

                if (p2.Y == p3.Y)
                    Y1 = p2.Y;
                else if (p2.X == p3.X)
                    X1 = p2.X;

                // This edge is tested after edge 2-3, so if both edges are horizontal Y1 is
                // overwritten and X1 stays -1.
                if (p4.Y == p5.Y)
                    Y1 = p4.Y;
                else if (p4.X == p5.X)
                    X1 = p4.X;
                // If either coordinate is still -1, e.g. when both edges are vertical, the method
                // returns before adding any face and before setting any flags.
                if (X1 == -1 || Y1 == -1)
                    return;

                // InsertedPoint_2 is found the same way from edge 2-3 and the closing edge 6-0;
                // edge 2-3 supplies one coordinate for both points. Example: with Y2=5 from p2-p3
                // as above, and p0=(2,0), p6=(2,3) giving X2=2, InsertedPoint_2 becomes (2,5).
                double X2 = -1;
                double Y2 = -1;

                if (p2.Y == p3.Y)
                    Y2 = p2.Y;
                else if (p2.X == p3.X)
                    X2 = p2.X;

                if (p0.Y == p6.Y)
                    Y2 = p0.Y;
                else if (p0.X == p6.X)
                    X2 = p0.X;
                // Same early return when the second corner cannot be found.
                if (X2 == -1 || Y2 == -1)
                    return;

                // Both extra corners take Z from p0, so the base is treated as lying at p0's
                // height.
                Point3D InsertedPoint = new Point3D(X1, Y1, p0.Z);
                Point3D InsertedPoint_2 = new Point3D(X2, Y2, p0.Z);


                // Bottom cap from three pieces: q0 over p0, p1, p2 and InsertedPoint_2; q1 over
                // InsertedPoint_2, p6, p5 and InsertedPoint; and tri0 over InsertedPoint, p3 and
                // p4.
                q0 = new Quad(p0, p1, p2, InsertedPoint_2);
                q1 = new Quad(InsertedPoint_2, p6, p5, InsertedPoint);
                tri0 = new Triangle(InsertedPoint, p3, p4);
                // Top cap repeats the three pieces with lifted points. The extra corners are
                // raised either by taking Z from a lifted point (p7.Z, which is p0.Z plus
                // A_height, or p12.Z, which is p5.Z plus A_height) or by adding A_height; the
                // results agree when p5 has the same Z as p0.
                q2 = new Quad(p7, p8, p9, new Point3D(InsertedPoint_2.X, InsertedPoint_2.Y, p7.Z));
                q3 = new Quad(InsertedPoint_2 + new Point3D(0, 0, A_height), p13, p12, new Point3D(InsertedPoint.X, InsertedPoint.Y, p12.Z));
                tri1 = new Triangle(InsertedPoint + new Point3D(0, 0, A_height), p10, p11);

                // Side walls q4 to q10, one per outline edge, from edge 0-1 through the closing
                // edge 6-0.
                q4 = new Quad(p7, p8, p1, p0);
                tri2 = new Triangle(p8, p1, p7);
                tri3 = new Triangle(p0, p1, p7);
                q5 = new Quad(p1, p2, p9, p8);
                q6 = new Quad(p2, p3, p10, p9);
                q7 = new Quad(p3, p4, p11, p10);
                q8 = new Quad(p4, p5, p12, p11);
                q9 = new Quad(p5, p6, p13, p12);
                q10 = new Quad(p6, p0, p7, p13);


                // Thirteen faces are added: the three bottom pieces, the three top pieces and the
                // seven walls. The adding order differs from the numbering, but all of them share
                // the layer and the color.
                aSeeLayoutViewer.AddEntity(q4, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q0, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q1, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(tri0, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q6, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q2, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q3, layerIndex, ref _mColor);

                aSeeLayoutViewer.AddEntity(tri1, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q5, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q7, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q8, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q9, layerIndex, ref _mColor);
                aSeeLayoutViewer.AddEntity(q10, layerIndex, ref _mColor);
            }

            // Shared closing block: it runs after the four- and seven-point branches, and also for
            // twelve points or unmatched counts, where the variables still hold placeholders. It
            // sets flags on all fifteen variables, whether or not a branch added them to the
            // viewer.
            q0.Selectable = bSelectable;
            q1.Selectable = bSelectable;
            q2.Selectable = bSelectable;
            q3.Selectable = bSelectable;
            q4.Selectable = bSelectable;
            q5.Selectable = bSelectable;
            q6.Selectable = bSelectable;
            q7.Selectable = bSelectable;
            q8.Selectable = bSelectable;
            q9.Selectable = bSelectable;
            q10.Selectable = bSelectable;
            tri0.Selectable = bSelectable;
            tri1.Selectable = bSelectable;
            tri2.Selectable = bSelectable;
            tri3.Selectable = bSelectable;

            // Selected is written only when bSelectable is true, as in the other two methods.
            if (bSelectable)
            {
                q0.Selected = A_Selected;
                q1.Selected = A_Selected;
                q2.Selected = A_Selected;
                q3.Selected = A_Selected;
                q4.Selected = A_Selected;
                q5.Selected = A_Selected;
                q6.Selected = A_Selected;
                q7.Selected = A_Selected;
                q8.Selected = A_Selected;
                q9.Selected = A_Selected;
                q10.Selected = A_Selected;
                tri0.Selected = A_Selected;
                tri1.Selected = A_Selected;
                tri2.Selected = A_Selected;
                tri3.Selected = A_Selected;
            }
        }
    }
}
