/*
 * Wraps one Eyeshot Joint entity, built once in the constructor from a center point and radius,
 * and adds it to a SeeViewer on a given layer with a given color.
 */
#region

using devDept.Eyeshot;
using System.Drawing;

using devDept.Eyeshot.Entities;
using devDept.Geometry;
#endregion

// ReSharper disable once CheckNamespace

// ReSharper disable once CheckNamespace
namespace SeeEyeShotViewer
{
    // ReSharper disable once InconsistentNaming
    internal class Sphere
    {
        private readonly Point3D m_reference;
        private readonly double m_radius;
        private readonly Joint pJoint;
 
        public Sphere(Point3D reference, double radius)
        {
            m_reference = reference;
            m_radius = radius;
            pJoint = new Joint(m_reference, m_radius, 5);
        }
        /// <summary>
        /// Selectable and Selected are set on the entity after AddEntity has been called with it.
        /// </summary>
        public void DrawSphere(SeeViewer see, int layerIndex, Color color, bool aSelectable,bool aSelected = false)
        {
            see.AddEntity(pJoint, layerIndex, ref color);
            pJoint.Selectable = aSelectable;
            pJoint.Selected = aSelected;
        }
    }
    }
