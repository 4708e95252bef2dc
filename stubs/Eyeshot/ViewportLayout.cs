// Stand-in for Eyeshot's devDept.Eyeshot viewport layout (a commercial CAD control no registry serves).
// It holds the viewer's entities and layers and renders nothing of the model.
// Unlock accepts no key: the layout stays unlicensed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;

namespace devDept.Eyeshot
{
    public class ViewportLayout : Control, ISupportInitialize
    {
        public delegate void SelectionChangedEventHandler(object sender, EventArgs e);

        // Never raised: nothing is rendered, so nothing can be picked.
        public event SelectionChangedEventHandler SelectionChanged;

        public ViewportLayout()
        {
            Entities = new EntityList();
            Layers = new LayerCollection();
            Viewports = new List<Viewport>();
            ViewCubeIcon = new ViewCubeIcon();
        }

        public EntityList Entities { get; private set; }
        public LayerCollection Layers { get; private set; }
        public List<Viewport> Viewports { get; private set; }
        public ViewCubeIcon ViewCubeIcon { get; private set; }
        public int ViewportsGap { get; set; }
        public DisplayModeSettings Wireframe { get; set; }
        public Color AmbientLight { get; set; }
        public BoundingBox BoundingBox { get; set; }
        public int PickBoxSize { get; set; }
        public Color SelectionColor { get; set; }
        public ShortcutKeysSettings ShortcutKeys { get; set; }
        public actionType ActionMode { get; set; }
        public bool AccurateTransparency { get; set; }

        public ToolBar ToolBar => Viewports[0].ToolBar;
        public Legend[] Legends => Viewports[0].Legends;
        public Grid Grid => Viewports[0].Grids[0];
        public OriginSymbol OriginSymbol => Viewports[0].OriginSymbol;
        public RotateSettings Rotate => Viewports[0].Rotate;

        public void Unlock(string key)
        {
        }

        /// <summary>
        /// SetView does nothing in this stub, unlike Eyeshot, where it turns the camera to the
        /// named standard view.
        /// </summary>
        public void SetView(viewType view)
        {
        }

        /// <summary>
        /// ZoomFit leaves the camera as it is in this stub, unlike Eyeshot, where it fits the view
        /// to the extents of the model.
        /// </summary>
        public void ZoomFit()
        {
        }

        /// <summary>
        /// The percent is ignored here and nothing is zoomed, unlike Eyeshot, where the camera
        /// zooms in or out by that amount.
        /// </summary>
        public void ZoomCamera(int percent)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Only a gray notice is painted, unlike Eyeshot, whose control draws its viewports and the
        /// model's entities.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("Eyeshot stand-in, unlicensed: the model is not rendered.", Font, Brushes.Gray, 4, 4);
        }
    }

    public class SingleViewportLayout : ViewportLayout
    {
    }

    public class EntityList : List<Entity>
    {
        public void Add(Entity entity, int layerIndex, Color color)
        {
            entity.LayerIndex = layerIndex;
            entity.Color = color;
            Add(entity);
        }
    }

    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
        }

        public Layer(string name, Color color, string description) : this(name)
        {
            Color = color;
        }

        public string Name { get; private set; }
        public Color Color { get; private set; }
    }

    /// <summary>Layers are told apart by name: Add returns the new layer's index.</summary>
    public class LayerCollection : List<Layer>
    {
        public new int Add(Layer layer)
        {
            base.Add(layer);
            return Count - 1;
        }

        public new bool Contains(Layer layer)
        {
            return IndexOf(layer) >= 0;
        }

        public new int IndexOf(Layer layer)
        {
            return FindIndex(l => l.Name == layer.Name);
        }
    }

    public class Viewport
    {
        public Viewport(Point location, Size size, BackgroundSettings background, Camera camera, ToolBar toolBar,
            Legend[] legends, displayType displayMode, bool a, bool b, bool c, bool d, Grid[] grids,
            OriginSymbol originSymbol, bool e, RotateSettings rotate, ZoomSettings zoom, PanSettings pan)
        {
            ToolBar = toolBar;
            Legends = legends;
            Grids = grids;
            OriginSymbol = originSymbol;
            Rotate = rotate;
        }

        public ToolBar ToolBar { get; private set; }
        public Legend[] Legends { get; set; }
        public Grid[] Grids { get; private set; }
        public OriginSymbol OriginSymbol { get; private set; }
        public RotateSettings Rotate { get; private set; }
    }

    public class ViewCubeIcon
    {
        public bool Visible { get; set; }
    }

    public class ToolBar
    {
        public ToolBar(toolBarPositionType position, bool visible, ToolBarButton[] buttons)
        {
            Visible = visible;
        }

        public bool Visible { get; set; }
    }

    public class Legend
    {
        public Legend(double min, double max, string title, string subtitle, Point position, Size itemSize,
            bool a, bool b, bool c, string format, Color backColor, Color titleColor, Color textColor,
            Font titleFont, Font textFont, Color[] colors)
        {
        }

        public bool Visible { get; set; }
    }

    public class Grid
    {
        public Grid(devDept.Geometry.Point3D min, devDept.Geometry.Point3D max, double step, devDept.Geometry.Plane plane, Color majorColor,
            Color minorColor, bool a, bool b, bool c, bool d, int e, int f, int g, Color h)
        {
        }

        public bool Visible { get; set; }
    }

    public class OriginSymbol
    {
        public OriginSymbol(int size, originSymbolStyleType style, Font font, Color color, Color xColor,
            Color yColor, Color zColor, string origin, string x, string y, string z, bool visible)
        {
            Visible = visible;
        }

        public bool Visible { get; set; }
    }

    public class RotateSettings
    {
        public RotateSettings(MouseButton button, float step, bool enabled, int a, rotationStyleType style,
            rotationCenterType center, devDept.Geometry.Point3D point)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; set; }
    }
}
