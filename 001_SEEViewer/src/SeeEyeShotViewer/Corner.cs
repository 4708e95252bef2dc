using devDept.Geometry;
using devDept.Eyeshot.Entities;

namespace SeeEyeShotViewer
{
    class Corner
    {
        // Initialize attributes
        private Point3D mReference; // Reference point
        private double mWidth; // Width
        private double mLength; // Length
        private double mHeight; // Height
        private double mAngle;
        private System.Drawing.Color color;

        // Public methods

        /// <summary>
        /// Corner basic construtor. Takes a reference point and 
        /// defines the corner parameters
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="width"></param>
        /// <param name="length"></param>
        /// <param name="height"></param>
        /// <param name="angle"></param>
        public Corner(Point3D reference, double width, double length, double height, double angle, System.Drawing.Color color)
        {
            mReference = reference;
            mWidth = width;
            mLength = length;
            mHeight = height;
            mAngle = angle;
            this.color = color;
        }

        public void DrawCorner(SeeViewer A_see3DViewer, int layerIndex, int counter = 0)
        {
            return;
        }
    }
}
