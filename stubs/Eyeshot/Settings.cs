// Stand-in for Eyeshot's settings classes (a commercial CAD control no registry serves):
// they only take the arguments that the viewer's InitializeComponent gives them.
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;

namespace devDept.Eyeshot
{
    /// <summary>
    /// Each enum holds only the values the viewer names; Eyeshot's viewType, for one, also has Top,
    /// Front and other views.
    /// </summary>
    public enum viewType { Isometric }
    public enum actionType { None, SelectByBox, SelectByPick, SelectVisibleByBox, SelectVisibleByPick, DynamicPan, DynamicZoom, DynamicRotate, ZoomWindow }
    public enum backgroundStyleType { Gradient }
    public enum projectionType { Perspective }
    public enum toolBarPositionType { Top }
    public enum originSymbolStyleType { TetraxialArrows }
    public enum ModifierKeys { None, Shift, Control }
    public enum rotationStyleType { Trackball }
    public enum rotationCenterType { Target }
    public enum zoomStyleType { FollowMouse }
    public enum perspectiveFitType { Height }
    public enum displayType { Rendered }
    public enum edgeColorMethodType { BackgroundColor }
    public enum silhouettesDrawingType { Never }

    /// <summary>
    /// Every constructor below drops its arguments and keeps nothing, unlike Eyeshot, where a
    /// Camera, for one, keeps its target and distance.
    /// </summary>
    public class BoundingBox
    {
        public BoundingBox(Font font, Color a, Color b, ushort pattern, bool c, bool d, Point3D min, Point3D max)
        {
        }
    }

    public class ShortcutKeysSettings
    {
        public ShortcutKeysSettings(params Keys[] keys)
        {
        }
    }

    public class BackgroundSettings
    {
        public BackgroundSettings(backgroundStyleType style, Color a, Color b, Color c, float d, Image image)
        {
        }
    }

    public class Camera
    {
        public Camera(Point3D target, double distance, Quaternion rotation, projectionType projection,
            double fieldOfView, double zoomFactor)
        {
        }
    }

    public class ToolBarButton
    {
        public ToolBarButton(Image image, string name, string toolTip, ToolBarButtonStyle style, bool a, bool b)
        {
        }
    }

    public class MouseButton
    {
        public MouseButton(MouseButtons button, ModifierKeys modifier)
        {
        }
    }

    public class ZoomSettings
    {
        public ZoomSettings(MouseButton button, int step, bool a, zoomStyleType style, bool b, double c, Color d,
            perspectiveFitType fit)
        {
        }
    }

    public class PanSettings
    {
        public PanSettings(MouseButton button, int step, bool a)
        {
        }
    }

    public class DisplayModeSettings
    {
        public DisplayModeSettings(bool a, edgeColorMethodType edgeColor, Color b, float c, float d,
            silhouettesDrawingType silhouettes, bool e)
        {
        }
    }
}
