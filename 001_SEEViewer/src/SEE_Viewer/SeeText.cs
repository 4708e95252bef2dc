/*
 * Wraps an Eyeshot Text entity centred on a given point, keeping a group number, a layer number
 * and a name beside it so callers can hold these values with the drawable text.
 */
#region

using devDept.Eyeshot;
using devDept.Geometry;
using devDept.Eyeshot.Entities;

#endregion

// ReSharper disable once CheckNamespace

// ReSharper disable once CheckNamespace
namespace SeeEyeShotViewer
{
    // ReSharper disable once InconsistentNaming
    internal class SeeText
    {
        /// <summary>
        /// The -1 default lasts only until the constructor assigns the group argument.
        /// </summary>
        private int _nGroup = -1;

        private string _sName = "";

        public SeeText(Point3D nReference, string nValue, double nWidth, int group, int layer, string name,
            bool aSelectable, bool aSelected =false)
        {
            // Selected is set only when the entity is also selectable, so aSelected true with
            // aSelectable false leaves it unselected.
            Text l = new Text(nReference.X, nReference.Y, nReference.Z, nValue, nWidth, textAlignment.MiddleCenter) { Selectable = aSelectable,Selected =aSelectable?aSelected:false};
            TText = l;
            _sName = name;
            NLayerNumber = layer;
            _nGroup = group;
        }
        public Text TText { get; set; }

        public int NGroup
        {
            get { return _nGroup; }
            set { _nGroup = value; }
        }

        public int NLayerNumber { get; set; }

        public string SName
        {
            get { return _sName; }
            set { _sName = value; }
        }
    }
}
