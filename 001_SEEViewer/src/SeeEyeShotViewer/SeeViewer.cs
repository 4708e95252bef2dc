/*
 * Loads a project description from XML and shows it as an interactive 3D scene in an Eyeshot
 * single-viewport layout on a WinForms form. The constructor calls OnImportXmlFile, which first
 * reads layer definitions into ALayersDictionary and then passes every geometry child of each
 * component to a parser that builds Eyeshot entities. Each entity goes on an Eyeshot layer named
 * by a four-letter prefix followed by the XML layer id plus 1000 times the component number. The
 * selection handler, the visibility menu items and SetUnselectedLayers all decode that name to
 * group entities by component. Ctrl+P copies the viewport from the screen into a bitmap and prints
 * it through a preview dialog.
 */
namespace SeeEyeShotViewer
{
    using devDept.Eyeshot;
    using devDept.Eyeshot.Entities;
    using devDept.Geometry;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The fixed GUID gives the class a stable identifier for COM interop.
    /// </summary>
    [Guid("31568DA4-55E6-41ED-912A-49C47F005808")]
    public class SeeViewer : Form
    {
        /// <summary>
        /// Counts cuboids and prisms as they are drawn; ParsexmlDataCuboid and ParsexmlDataPrism
        /// increment it.
        /// </summary>
        private int _counterC;
        /// <summary>
        /// Close-button caption for each language, filled by Tools.SetCloseTranslation in the
        /// constructor and read by OnImportXmlFile and SetLanguage; a language id missing from it
        /// makes those lookups throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<EbLanguageId, string> _closeDic = new Dictionary<EbLanguageId, string>();
        /// <summary>
        /// Running counter appended to the third Layer constructor argument for text, sphere and
        /// cube layers, so each call passes a distinct value; texts use post-increment, spheres and
        /// cubes pre-increment.
        /// </summary>
        private int _cubes;
        /// <summary>
        /// Maps a 1-based component number to its footer text; the keys equal the thousands part of
        /// the layer numbers, so the selection handler can reach a component's text from any of its
        /// entities.
        /// </summary>
        private readonly Dictionary<int, string> _dDescription = new Dictionary<int, string>();
        private List<Cylinder> _listOfCables = new List<Cylinder>();
        /// <summary>
        /// Shared between CaptureScreen, which replaces it, and printDocument1_PrintPage, which
        /// draws it; a capture must exist before a page is rendered.
        /// </summary>
        private Bitmap _memoryImage;
        /// <summary>
        /// Replaced by a new PrintDocument on every print run in Print3DCapture.
        /// </summary>
        private PrintDocument _printDocument1 = new PrintDocument();
        /// <summary>
        /// 1-based number of the current Component element, reset on each import; it is the
        /// multiplier of 1000 in every layer number.
        /// </summary>
        private int _nIndex;
        /// <summary>
        /// Counts 3D paths that passed the layer check.
        /// </summary>
        private int _pipes;
        /// <summary>
        /// Raw value of the project's language attribute, turned into an EbLanguageId in
        /// OnImportXmlFile.
        /// </summary>
        private string _language = "";
        private bool _selected;
        /// <summary>
        /// Counter shared by wall and prism layers for the third Layer argument.
        /// </summary>
        private int _walls;
        /// <summary>
        /// XML layer definitions keyed by id. A geometry whose Layer value is not a key here is
        /// dropped by its parser; otherwise the definition's Selectable flag is copied onto the
        /// entities built from it.
        /// </summary>
        public Dictionary<int, SeeLayer> ALayersDictionary = new Dictionary<int, SeeLayer>();
        private IContainer components = null;
        public devDept.Eyeshot.SingleViewportLayout seeViewerLayout;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem roomToolStripMenuItem;
        private ToolStripMenuItem cablesToolStripMenuItem;
        private ToolStripMenuItem planToolStripMenuItem;
        /// <summary>
        /// Its caption is replaced by the translation for the project language during import.
        /// </summary>
        private Button close;
        /// <summary>
        /// Footer that shows the name and description of a single selected component.
        /// </summary>
        private Label foot;
        private PrintPreviewDialog printPreviewDialog1;

        /// <summary>
        /// The steps run in a set order: controls must exist before the unlock and viewport
        /// settings, entities must be loaded before SetUnselectedLayers walks them, and the closing
        /// call to the selection handler extends selection flags read from the XML to whole
        /// components and fills the footer.
        /// </summary>
        public SeeViewer(string strXmlFilePath)
        {
            this.InitializeComponent();
            this.seeViewerLayout.Unlock("EYESHOT-LICENSE-KEY");
            SeeEyeShotViewer.Tools.SetCloseTranslation(ref this._closeDic);
            // User Controls
            this.seeViewerLayout.Rotate.Enabled = true;
            this.LogToFile("SeeEyeShotViewer started");
            // Used when the caller passes an empty string: SeeEyeShotViewer.xml in the
            // executable's folder.
            var defaultXmlFilePath = AppDomain.CurrentDomain.BaseDirectory + "SeeEyeShotViewer.xml";
            this.OnImportXmlFile(strXmlFilePath != "" ? strXmlFilePath : defaultXmlFilePath);
            this.LogToFile("Xml file imported successfully");
            this.seeViewerLayout.Grid.Visible = false;
            this.seeViewerLayout.OriginSymbol.Visible = true;
            this.seeViewerLayout.SetView(viewType.Isometric);
           
            this.seeViewerLayout.ContextMenuStrip = this.contextMenuStrip1;
            // Visible-only box selection is the default mode; Escape in seeViewerLayout_KeyDown
            // returns to it.
            this.seeViewerLayout.ActionMode = actionType.SelectVisibleByBox;
            this.seeViewerLayout.OriginSymbol.Visible = false;
            this.seeViewerLayout.SelectionColor = Color.FromArgb(239, 32, 32);
            // Runs after the import so it can clear Selectable on entities of the layers matched
            // by the SeeDefine prefixes, overriding what the parsers copied from the layer
            // definitions.
            this.SetUnselectedLayers();
            this.seeViewerLayout.AccurateTransparency = true;
            // Called directly with empty args, so components marked selected in the XML get their
            // sibling entities selected and the footer filled before the user does anything.
            this.singleViewportLayout1_SelectionChanged(this, EventArgs.Empty);
        }

        // *****************************************************************************************
        //  DISPATCHER
        // *****************************************************************************************
        public void OnImportXmlFile(string aStrFilePath)
        {
            // A missing file only shows a message and returns, so the constructor continues with
            // an empty scene.
            var myFileExist = File.Exists(aStrFilePath);
            if (!myFileExist)
            {
                MessageBox.Show(SeeDefine.SeeViewer_OnImportXmlFile_Xml_Not_Found);
                return;
            }

            LogToFile(SeeDefine.VIEWER_BEGIN_PARSING_FILE);
            var xmlDoc = new XmlDocument();
            // A null resolver keeps Load from fetching external DTDs or entities that the file
            // refers to; a malformed file still makes Load throw XmlException.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(aStrFilePath);
            var close = "";
            // When several project elements exist, the last one's language attribute wins. If none
            // sets it, _language stays empty and Convert.ToInt32 below throws FormatException,
            // which stops the import.
            var oNodeList = xmlDoc.GetElementsByTagName(SeeDefine.XML_TAG_PROJECT);
            foreach (XmlNode root in oNodeList)
            {
                var element = (XmlElement) root;
                this._language = element.GetAttribute(SeeDefine.XML_TAG_ATTRIBUTE_LANGUAGE);
            }

            var intLg = Convert.ToInt32(this._language);
            // Throws KeyNotFoundException for a language number that has no caption in _closeDic.
            close = this._closeDic[(EbLanguageId) intLg];
            this.close.Text = close;
            // Component numbers restart at 1 on each import; because _dDescription.Add throws on
            // an existing key, a second import into the same form fails at its first component.
            this._nIndex = 0;
            // Layers are read before components because every geometry parser checks
            // ALayersDictionary and drops shapes whose layer is not yet defined.
            var layerList = xmlDoc.GetElementsByTagName("Layers");
            foreach (XmlNode root in layerList)
            {
                var element = (XmlElement) root;
                foreach (XmlNode childNode in element)
                {
                    // Each child is cast to XmlElement, so a comment or text node inside Layers
                    // throws InvalidCastException.
                    this.ParseXmlDataLayers((XmlElement) childNode);
                }
            }

            var oNodeList2 = xmlDoc.GetElementsByTagName(SeeDefine.XML_TAG_COMPONENTS);
            foreach (XmlNode node in oNodeList2)
            {
                var element = (XmlElement) node;
                foreach (XmlNode childNode in element)
                {
                    var oname = childNode.Name;
                    // Only Component children count; other elements neither advance _nIndex nor
                    // produce geometry.
                    if (oname != SeeDefine.XML_TAG_COMPONENT)
                        continue;
                    this._nIndex++;
                    var propertyElement = (XmlElement) childNode;
                    var isSelected = propertyElement.GetAttribute(SeeDefine.XML_TAG_ATTRIBUTE_SELECTED);
                    // Exact string comparison with the ON constant; any other value, or a missing
                    // attribute, means not selected.
                    var selected = isSelected == SeeDefine.XML_TAG_ATTRIBUTE_VALUE_ON;
                    var transparency = propertyElement.GetAttribute(SeeDefine.XML_TAG_ATTRIBUTE_TRANSPARENCY);
                    var stringValue = propertyElement.GetAttribute(SeeDefine.XML_TAG_ATTRIBUTE_ANGLE);
                    // The converted angle becomes the rotation handed to every shape of this
                    // component.
                    var angle = Tools.ConvertStringValueToAngle(stringValue);
                    var name = propertyElement.GetAttribute(SeeDefine.XML_TAG_ATTRIBUTE_NAME);
                    // The footer text is the name, then " - " and the description when present:
                    // name A with description B gives "A - B", a blank name with B gives " - B",
                    // and both blank give an empty string.
                    var namedescription = "";
                    if (name != "")
                    {
                        namedescription = namedescription + name;
                    }

                    var description = propertyElement.GetAttribute(SeeDefine.XML_TAG_ATTRIBUTE_DESCRIPTION);
                    if (description != "")
                    {
                        namedescription = namedescription + " - " + description;
                    }

                    this._dDescription.Add(this._nIndex, namedescription);
                    // Gerer une couleur par defaut si je ne recoit pas de transparence
                    var intTransparency = transparency == ""
                        ? 255
                        : Tools.ConvertSimpleStringValueToInt(transparency);
                    // Every geometry child of this component is built with the same component
                    // number, angle and selected flag.
                    this.ParseXmlData(propertyElement, this._nIndex, angle, selected, intTransparency);
                }
            }
        }

        // *****************************************************************************************
        //  XML
        // ******************************************************************************************
        public void ParseXmlData(XmlElement aNode, int aObjectNumber, double aAngle, bool aSelected = false,
            int aTransparency = 255)
        {
            // Each child of the component is one geometry. Its own children become a property map
            // keyed by tag name with inner text as value, and the geometry's tag picks the parser;
            // an unrecognized tag builds nothing.
            foreach (XmlNode childNode in aNode)
            {
                // Parse Xml into a dynamic Map of string and string                   
                var count = 0;
                var oElement = (XmlElement) childNode;
                var oMapOfProperties = new Dictionary<string, string>();
                // Repeated Point tags are stored as Point1, Point2, and so on, because map keys
                // must be unique; any other tag repeated within one geometry makes Add throw
                // ArgumentException. Parsers match keys by prefix, so Point3 still passes the
                // Point test.
                foreach (XmlNode pChildNode in oElement)
                {
                    var pElement = (XmlElement) pChildNode;
                    var propertyName = pElement.Name;
                    var value = pElement.InnerText;
                    if (propertyName == SeeDefine.XML_TAG_POINT)
                    {
                        count++;
                        oMapOfProperties.Add(propertyName + count, value);
                    }
                    else
                    {
                        oMapOfProperties.Add(propertyName, value);
                    }
                }

                // A new Cylinder is created for every geometry; only the cylinder branch passes it
                // on, to collect the bars it builds.
                var myCable = new Cylinder(); // creates an array for boundries of cable
                // Create Geometries
                if (oElement.Name == SeeDefine.XML_TAG_CYLINDER)
                {
                    this.ParseXmlData3DPath(oMapOfProperties, myCable, aAngle, aObjectNumber, aSelected, aTransparency);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_POLYLINE)
                {
                    this.ParseXmlDataPolyline(oMapOfProperties, aAngle, aTransparency, aObjectNumber, aSelected);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_CUBE)
                {
                    this.ParseXmlCube(oMapOfProperties, aAngle, aObjectNumber, aSelected, aTransparency);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_LINE)
                {
                    this.ParseXmlDataLine(oMapOfProperties, aTransparency, aObjectNumber, aSelected);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_ELLIPSE)
                {
                    this.ParsexmlDataEllipse(oMapOfProperties, aTransparency, aObjectNumber, aSelected);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_TEXT)
                {
                    this.ParsexmlDataText(oMapOfProperties, aTransparency, aObjectNumber, aSelected);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_SPHERE)
                {
                    this.ParseXmlDataSphere(oMapOfProperties, aObjectNumber, aSelected, aTransparency);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_CUBOID)
                {
                    this.ParsexmlDataCuboid(oMapOfProperties, aAngle, aObjectNumber, aSelected, aTransparency);
                }
                else if (oElement.Name == SeeDefine.XML_TAG_PRISM)
                {
                    this.ParsexmlDataPrism(oMapOfProperties, aAngle, aObjectNumber, aSelected, aTransparency);
                }
            }
        }

        public void ParsexmlDataName(Dictionary<string, string> aMapOfProperties, Cylinder c)
        {
            var center = new Point3D(0, 0, 0);
            Color color = default(Color);
            var value = "";
            var layer = 0;
            var height = 0;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith("Value"))
                {
                    var text = new Text(center, value, height);
                    c.AddEntityToList(text);
                }
            }

            var nLayerName = string.Format("Name{0}", layer);
            var aLayer = new Layer(nLayerName, color, "Text" + this._cubes++);
            layer = this.seeViewerLayout.Layers.Contains(aLayer)
                ? this.seeViewerLayout.Layers.IndexOf(aLayer)
                : this.seeViewerLayout.Layers.Add(aLayer);
        }

        /// <summary>
        /// Builds one text entity. Height is divided by 400 and then multiplied by 3 for bold or
        /// 1.5 otherwise, so Height 800 gives 2.0 and finally 6.0 bold or 3.0 plain. Keys that are
        /// absent leave the origin, an empty string, height 0 and Color.Empty.
        /// </summary>
        public void ParsexmlDataText(Dictionary<string, string> aMapOfProperties, int aTransparency, int aObjectNumb,
            bool aSelected)
        {
            var center = new Point3D(0, 0, 0);
            Color color = default(Color);
            var value = "";
            var layer = 0;
            var height = 0.0;
            var bold = false;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_REFERENCE))
                    center = Tools.ConvertStringValueToDataPoint(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_HEIGHT))
                {
                    height = Tools.ConvertStringValueToDouble(pValue) / 400;
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_VALUE))
                {
                    value = pValue;
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_BOLD))
                {
                    // Only the exact value On turns bold on; any other value, including lower-case
                    // on, leaves it off.
                    if (pValue == "On")
                        bold = true;
                    else
                        bold = false;
                }
            }

            // The text is dropped when its XML layer was not declared in the Layers section.
            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            // The layer number carries both ids: XML layer 5 of component 3 gives 3005, and the
            // selection handler divides by 1000 to get 3 back, which works only while XML layer
            // ids stay below 1000.
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Text{0}", layer);
            var aLayer = new Layer(aLayerName, color, "Text" + this._cubes++);
            // Reuses the index of a layer the collection already contains; otherwise it appends
            // the new layer and takes the index Add returns.
            layer = this.seeViewerLayout.Layers.Contains(aLayer)
                ? this.seeViewerLayout.Layers.IndexOf(aLayer)
                : this.seeViewerLayout.Layers.Add(aLayer);
            var text = new SeeText(center, value, height * (bold ? 3 : 1.5), 1, 5, "texts", selectable, aSelected);
            // The entity held in the SeeText's TText is what goes into the viewport, with the
            // parsed color.
            this.seeViewerLayout.Entities.Add(text.TText, layer, color);
        }

        /// <summary>
        /// Builds a sphere from Reference and Radius and passes this form, the layer index, the
        /// color and the flags to Sphere.DrawSphere, which creates the entities. Radius stays 0
        /// when the tag is absent.
        /// </summary>
        public void ParseXmlDataSphere(Dictionary<string, string> aMapOfProperties, int aObjectNumb,
            bool aSelected = false, int aTransparency = 255)
        {
            var center = new Point3D(0, 0, 0);
            Color color = default(Color);
            var layer = 0;
            double radius = 0;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_REFERENCE))
                    center = Tools.ConvertStringValueToDataPoint(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_RADIUS))
                {
                    radius = Tools.ConvertStringValueToDataLength(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;

            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            // The format leaves a trailing space, as in "Sphr3005 "; int.Parse in the selection
            // handler accepts trailing white space, so the number still decodes.
            var aLayerName = string.Format("Sphr{0} ", layer);
            var aLayer = new Layer(aLayerName, color, "cube" + ++this._cubes);
            layer = this.seeViewerLayout.Layers.Contains(aLayer)
                ? this.seeViewerLayout.Layers.IndexOf(aLayer)
                : this.seeViewerLayout.Layers.Add(aLayer);
            var sphere = new Sphere(center, radius);
            sphere.DrawSphere(this, layer, color, selectable, aSelected);
        }

        /// <summary>
        /// Reads Reference, Width, Height, Length, Color and Layer and hands them with the
        /// component angle to Cuboid.DrawCuboid; any missing dimension stays -1. The layer test
        /// here uses the literal Layer instead of the SeeDefine constant.
        /// </summary>
        public void ParsexmlDataCuboid(Dictionary<string, string> aMapOfProperties, double aAngle, int aObjectNumb,
            bool aSelected = false, int aTransparency = 255)
        {
            var orig = new Point3D(0, 0, 0);
            double width = -1;
            double height = -1;
            double length = -1;
            Color color = default(Color);
            var layer = 0;
            var vertex = new List<Point3D>();
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_REFERENCE))
                {
                    orig = Tools.ConvertStringValueToDataPoint(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_WIDTH))
                {
                    width = Tools.ConvertStringValueToDataLength(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_HEIGHT))
                {
                    height = Tools.ConvertStringValueToDataLength(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LENGTH))
                {
                    length = Tools.ConvertStringValueToDataLength(pValue);
                }
                else if (pName.StartsWith("Layer"))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            // The Wall prefix puts cuboids in the group that the selection handler expands to a
            // whole component.
            var aLayerName = string.Format("Wall{0} ", layer);
            var aLayer = new Layer(aLayerName, color, "Wall" + ++this._walls);
            if (this.seeViewerLayout.Layers.Contains(aLayer))
                layer = this.seeViewerLayout.Layers.IndexOf(aLayer);
            else
                layer = this.seeViewerLayout.Layers.Add(aLayer);
            var myCuboid = new Cuboid(orig, width, length, height, aAngle, color);
            ++this._counterC;
            myCuboid.DrawCuboid(this, layer, color, aAngle, selectable, aSelected);
        }

        /// <summary>
        /// Collects every Point key as a base vertex, in the map's enumeration order, plus Height,
        /// and lets Prism.DrawPrism extrude them with the component angle. Tags are matched here by
        /// literal strings rather than SeeDefine constants.
        /// </summary>
        public void ParsexmlDataPrism(Dictionary<string, string> aMapOfProperties, double aAngle, int aObjectNumb,
            bool aSelected = false, int aTransparency = 255)
        {
            double height = -1;
            Color color = default(Color);
            var layer = 0;
            var vertex = new List<Point3D>();
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith("Point"))
                {
                    var point = Tools.ConvertStringValueToDataPoint(pValue);
                    vertex.Add(point);
                }
                else if (pName.StartsWith("Color"))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith("Height"))
                {
                    height = Tools.ConvertStringValueToDataLength(pValue);
                }
                else if (pName.StartsWith("Layer"))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Pris{0} ", layer);
            // Prisms share the _walls counter with cuboids, so their third Layer arguments
            // continue one sequence.
            var aLayer = new Layer(aLayerName, color, "Pris" + ++this._walls);
            if (this.seeViewerLayout.Layers.Contains(aLayer))
                layer = this.seeViewerLayout.Layers.IndexOf(aLayer);
            else
                layer = this.seeViewerLayout.Layers.Add(aLayer);
            var myPrism = new Prism(color);
            ++this._counterC;
            myPrism.DrawPrism(this, layer, vertex, height, aAngle, aSelected, selectable);
        }

        /// <summary>
        /// Builds a cube from Reference and a single Width used as its edge, drawn by Cube.DrawCube
        /// with the component angle; Width stays 0 when absent.
        /// </summary>
        public void ParseXmlCube(Dictionary<string, string> aMapOfProperties, double aAngle, int aObjectNumb,
            bool aSelected, int aTransparency = 255)
        {
            var orig = new Point3D(0, 0, 0);
            double width = 0;
            Color color = default(Color);
            var layer = 0;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_REFERENCE))
                    orig = Tools.ConvertStringValueToDataPoint(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_WIDTH))
                {
                    width = Tools.ConvertStringValueToDataLength(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Cube{0} ", layer);
            var aLayer = new Layer(aLayerName, color, "cube" + ++this._cubes);
            layer = this.seeViewerLayout.Layers.Contains(aLayer)
                ? this.seeViewerLayout.Layers.IndexOf(aLayer)
                : this.seeViewerLayout.Layers.Add(aLayer);
            var cube = new Cube();
            cube.DrawCube(this, orig, width, layer, color, aAngle, selectable, aSelected);
        }

        /// <summary>
        /// Builds an elliptical arc from Reference, the start and end angles and the two radii;
        /// absent angles and radii stay -1. The Elli layer is created without a color, so the color
        /// is given with the entity instead.
        /// </summary>
        public void ParsexmlDataEllipse(Dictionary<string, string> aMapOfProperties, int aTransparency, int aObjectNumb,
            bool aSelected)
        {
            var center = new Point3D(0, 0, 0);
            double start = -1;
            double end = -1;
            double rx = -1;
            double ry = -1;
            Color color = default(Color);
            var layer = 0;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_REFERENCE))
                    center = Tools.ConvertStringValueToDataPoint(pValue);
                if (pName.StartsWith(SeeDefine.XML_TAG_STARTANGLE))
                    start = Tools.ConvertStringDValueToAngleR(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_ENDANGLE))
                    end = Tools.ConvertStringDValueToAngleR(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_RADIUSX))
                    rx = Tools.ConvertStringValueToDataLength(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_RADIUSY))
                    ry = Tools.ConvertStringValueToDataLength(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                    color = Tools.ConvertStringValueToColor(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Elli{0}", layer);
            var aLayer = new Layer(aLayerName);
            if (this.seeViewerLayout.Layers.Contains(aLayer))
                layer = this.seeViewerLayout.Layers.IndexOf(aLayer);
            else
                layer = this.seeViewerLayout.Layers.Add(aLayer);
            // Start and end angles within 0.002 of each other mean a closed ellipse and become 0
            // to 2π: start 90 and end 90 convert to the same value, so the full curve is drawn.
            // The second test excludes the case where start was never set and still holds -1.
            if (Math.Abs(start - end) < 0.002 && Math.Abs(start - -1) > 0.002)
            {
                start = 0;
                end = 2 * Math.PI;
            }

            var oEllipse = new EllipticalArc(center, rx, ry, start, end) {Selectable = selectable, Selected = aSelected};
            this.seeViewerLayout.Entities.Add(oEllipse, layer, color);
        }

        /// <summary>
        /// Builds one straight line from Start and End, which stay at the origin when absent, on a
        /// Line layer created without its own color.
        /// </summary>
        public void ParseXmlDataLine(Dictionary<string, string> aMapOfProperties, int aTransparency, int aObjectNumb,
            bool aSelected)
        {
            var start = new Point3D(0, 0, 0);
            var end = new Point3D(0, 0, 0);
            Color color = default(Color);
            var layer = 0;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_START))
                    start = Tools.ConvertStringValueToDataPoint(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_END))
                    end = Tools.ConvertStringValueToDataPoint(pValue);
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Line{0}", layer);
            var aLayer = new Layer(aLayerName);
            if (this.seeViewerLayout.Layers.Contains(aLayer))
                layer = this.seeViewerLayout.Layers.IndexOf(aLayer);
            else
                layer = this.seeViewerLayout.Layers.Add(aLayer);
            var oLine = new Line(start, end) {Selectable = selectable, Selected = aSelected};
            this.seeViewerLayout.Entities.Add(oLine, layer, color);
        }

        /// <summary>
        /// Builds an open LinearPath through the Point vertices in map order, then rotates it about
        /// a vertical axis through its first vertex by the component angle.
        /// </summary>
        public void ParseXmlDataPolyline(Dictionary<string, string> aMapOfProperties, double aAngle, int aTransparency,
            int aObjectNumb, bool aSelected)
        {
            var vertex = new List<Point3D>();
            Color color = default(Color);
            var layer = 0;

            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_POINT))
                {
                    var point = Tools.ConvertStringValueToDataPoint(pValue);
                    vertex.Add(point);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Poly{0}", layer);
            var aLayer = new Layer(aLayerName);
            if (this.seeViewerLayout.Layers.Contains(aLayer))
                layer = this.seeViewerLayout.Layers.IndexOf(aLayer);
            else
                layer = this.seeViewerLayout.Layers.Add(aLayer);

            var linear = new LinearPath(vertex) {Selectable = selectable, Selected = aSelected};
            // Degrees become radians by multiplying by 3.14/180, so an angle of 90 gives 1.57. The
            // axis points along Z, so the path turns within its plan. The first vertex is read
            // here, so a polyline needs at least one Point.
            var rotAroundZ =
                new Rotation((3.14 / 180) * aAngle, new Vector3D(0, 0, 100),
                    vertex.ElementAt(0));
            linear.TransformBy(rotAroundZ);
            this.seeViewerLayout.Entities.Add(linear, layer, color);
        }

        /// <summary>
        /// Registers one layer definition from an element named Layer: the id attribute becomes the
        /// key, and the name and selectable flag (exactly On) go into a SeeLayer. Elements with
        /// other names are ignored.
        /// </summary>
        public void ParseXmlDataLayers(XmlElement pNode)
        {
            var element = pNode;
            var pName = element.Name;
            var pValue = element.InnerText;
            if (pName == "Layer")
            {
                // A missing or non-numeric id makes Convert.ToInt32 throw FormatException, and a
                // repeated id makes Add throw ArgumentException.
                var layer = Convert.ToInt32(element.GetAttribute("id"));
                var name = element.GetAttribute("name");
                var selectable = element.GetAttribute("selectable");
                var isSelectable = selectable == "On";
                var seeLayer = new SeeLayer(layer, name, isSelectable);
                this.ALayersDictionary.Add(layer, seeLayer);
            }
        }

        /// <summary>
        /// Turns the Point vertices into a chain of Bar solids, one per consecutive pair, so n
        /// points give n - 1 bars. Width divided by 100 is the bar thickness, so Width 50 gives
        /// 0.5. Each bar is also added to aCable's list.
        /// </summary>
        public void ParseXmlData3DPath(Dictionary<string, string> aMapOfProperties, Cylinder aCable, double aAngle,
            int aObjectNumb, bool aSelected = false, int aTransparency = 255)
        {
            var vertex = new List<Point3D>();
            Color color = default(Color);
            var layer = 0;
            double thickness = 0;
            foreach (var pair in aMapOfProperties)
            {
                var pName = pair.Key;
                var pValue = pair.Value;
                if (pName.StartsWith(SeeDefine.XML_TAG_POINT))
                {
                    var point = Tools.ConvertStringValueToDataPoint(pValue);
                    vertex.Add(point);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_COLOR))
                {
                    color = Tools.ConvertStringValueToColor(pValue);
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_WIDTH))
                {
                    thickness = Tools.ConvertStringValueToDouble(pValue) / 100;
                }
                else if (pName.StartsWith(SeeDefine.XML_TAG_LAYER))
                {
                    layer = Tools.ConvertSimpleStringValueToInt(pValue);
                }
            }

            if (!this.ALayersDictionary.Keys.Contains(layer))
                return;
            var seela = this.ALayersDictionary[layer];
            var selectable = seela.Selectable;
            layer = layer + 1000 * aObjectNumb;
            var aLayerName = string.Format("Pipe{0} ", layer);
            this._pipes++;
            var aLayer = new Layer(aLayerName);
            if (this.seeViewerLayout.Layers.Contains(aLayer))
                layer = this.seeViewerLayout.Layers.IndexOf(aLayer);
            else
                layer = this.seeViewerLayout.Layers.Add(aLayer);

            // vertex[0] throws ArgumentOutOfRangeException when the path has no Point; a single
            // Point yields no bars.
            var startPoint = vertex[0];
            foreach (var endPoint in vertex.Skip(1))
            {
                var bar = new Bar(startPoint, endPoint, thickness, 20);
                // The pivot is always the path's first vertex, not the bar's own start, so all
                // segments turn together as one rigid path about a vertical axis.
                var rotAroundZ = new Rotation((3.14 / 180) * aAngle, new Vector3D(0, 0, 100), vertex.ElementAt(0));
                bar.TransformBy(rotAroundZ);
                this.seeViewerLayout.Entities.Add(bar, layer, color);
                bar.Selectable = selectable;
                bar.Selected = aSelected;
                aCable.AddEntityToList(bar);
                // The next bar starts where this one ended.
                startPoint = endPoint;
            }
        }

        // *****************************************************************************************
        //  mouse EVENT
        // *****************************************************************************************
        private void singleViewportLayout1_SelectionChanged(object sender, EventArgs e)
        {
            // Distinct layer numbers of the selected entities; whether exactly one was found
            // decides whether the footer shows a description.
            var layerList = new List<int>();
            // if the same object or cluster of object is selected
            var index = -1;
            // Cleared first so the footer stays empty whenever the method returns early.
            this.foot.Text = "";
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                if (!ent.Selected)
                    continue;
                // add layer
                var lindex = ent.LayerIndex;
                var aL = this.seeViewerLayout.Layers.ElementAt(lindex);
                // Every layer made by the parsers has a four-letter prefix, so the rest is the
                // layer number: "Cube3005 " becomes 3005, because int.Parse allows the trailing
                // space.
                var name1 = aL.Name.Substring(4);
                var iLayerName1 = int.Parse(name1);
                if (!layerList.Contains(iLayerName1))
                {
                    layerList.Add(iLayerName1);
                }

                // Solid shapes act as a group: selecting any one selects every other solid entity
                // whose layer number has the same thousands part, the same component. So 3005
                // pulls in 3001 and 3012 but not 4005. Entities of any other kind are deselected
                // instead.
                if (aL.Name.StartsWith("Cube") || aL.Name.StartsWith("Pipe") || aL.Name.StartsWith("Wall") ||
                    aL.Name.StartsWith("Sphr") || aL.Name.StartsWith("Pris"))
                {
                    foreach (var sibling in this.seeViewerLayout.Entities)
                    {
                        if (sibling == ent)
                            continue;

                        var lindex2 = sibling.LayerIndex;
                        var aL2 = this.seeViewerLayout.Layers.ElementAt(lindex2);
                        var name2 = aL2.Name.Substring(4);
                        if (!aL2.Name.StartsWith("Cube") && !aL2.Name.StartsWith("Pipe") &&
                            !aL2.Name.StartsWith("Wall") && !aL2.Name.StartsWith("Sphr") &&
                            !aL2.Name.StartsWith("Pris"))
                            continue;

                        var iLayerName2 = int.Parse(name2);
                        if (iLayerName1 / 1000 == iLayerName2 / 1000)
                        {
                            sibling.Selected = true;
                        }
                    }
                }
                else
                {
                    // It's just a simple polyline
                    ent.Selected = false;
                }

                // If the component has no description entry the method returns at once, leaving
                // the footer empty and skipping the remaining selected entities.
                if (!this._dDescription.Keys.Contains(iLayerName1 / 1000))
                    return;

                index = iLayerName1 / 1000;
            }

            if (index == -1)
                return;

            // With one distinct layer number the footer shows that component's text; a selection
            // spanning several layer numbers, even within one component, leaves it empty.
            if (layerList.Count == 1)
                this.foot.Text = this._dDescription[index];
            else
                this.foot.Text = "";
        }

        /// <summary>
        /// Clears Selectable on every entity whose layer name starts with one of six SeeDefine
        /// prefixes, so box and pick selection pass over them.
        /// </summary>
        public void SetUnselectedLayers()
        {
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                var lindex2 = ent.LayerIndex;
                var aL2 = this.seeViewerLayout.Layers.ElementAt(lindex2);
                if (aL2.Name.StartsWith(SeeDefine.VIEWER_LINE1) ||
                    aL2.Name.StartsWith(SeeDefine.VIEWER_POLYLINE1) ||
                    aL2.Name.StartsWith(SeeDefine.VIEWER_ELLIPSE1) ||
                    aL2.Name.StartsWith(SeeDefine.VIEWER_POLYLINE2) ||
                    aL2.Name.StartsWith(SeeDefine.VIEWER_TEXT2) ||
                    aL2.Name.StartsWith(SeeDefine.VIEWER_LINE2))
                {
                    ent.Selectable = false;
                }
            }
        }

        // *****************************************************************************************
        //  punctual EVENT
        // *****************************************************************************************
        private void select_Click(object sender, EventArgs e)
        {
            // Switches from the default visible-only box selection to plain box selection.
            this.seeViewerLayout.ActionMode = actionType.SelectByBox;
            return;
        }

        private void singleViewportLayout1_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Selection by picking, limited to visible entities.
            this.seeViewerLayout.ActionMode = actionType.SelectVisibleByPick;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Leaves any interaction mode and clears the Selected flag of every entity.
            this.seeViewerLayout.ActionMode = actionType.None;
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                ent.Selected = false;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Selection by picking without the visible-only limit.
            this.seeViewerLayout.ActionMode = actionType.SelectByPick;
        }

        private void selectObjects_CheckedChanged(object sender, EventArgs e)
        {
            // Flips _selected each time the check state changes.
            if (this._selected)
            {
                this._selected = false;
            }
            else
            {
                this._selected = true;
            }
        }

        private void enableRotation_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles viewport rotation, which the constructor switches on.
            if (!this.seeViewerLayout.Rotate.Enabled)
                this.seeViewerLayout.Rotate.Enabled = true;
            else
                this.seeViewerLayout.Rotate.Enabled = false;
        }


        /// <summary>
        /// Appends one line, prefixed with local time in yyyy-MM-dd HH:mm:ss form, to
        /// SeeEyeShotViewer.log in the executable's folder. AppendAllText creates the file when it
        /// is missing, and any I/O exception reaches the caller, including the constructor.
        /// </summary>
        public void LogToFile(string textToLog)
        {
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "SeeEyeShotViewer.log",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + textToLog + Environment.NewLine);
        }

        /// <summary>
        /// Flips the check mark, then shows or hides every entity whose layer name starts with the
        /// cube tag constant to match it; Invalidate makes the viewport redraw. The item starts
        /// hidden (Visible = false in InitializeComponent).
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.toolStripMenuItem1.Checked)
                this.toolStripMenuItem1.Checked = false;
            else
                this.toolStripMenuItem1.Checked = true;
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                // find it's parents
                var lindex2 = ent.LayerIndex;
                var aL2 = this.seeViewerLayout.Layers.ElementAt(lindex2); // get parent layer
                if (aL2.Name.StartsWith(SeeDefine.XML_TAG_CUBE))
                {
                    ent.Visible = this.toolStripMenuItem1.Checked;
                }
            }

            this.seeViewerLayout.Invalidate();
        }

        /// <summary>
        /// Same toggle for entities on layers starting with the LINE1, POLYLINE1 or ELLIPSE1
        /// prefixes. The inner loop always matches at least ent itself, so every such entity takes
        /// the item's checked state.
        /// </summary>
        private void roomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.roomToolStripMenuItem.Checked)
            {
                this.roomToolStripMenuItem.Checked = false;
            }
            else
                this.roomToolStripMenuItem.Checked = true;
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                // find it's parents
                var lindex2 = ent.LayerIndex;
                var aL2 = this.seeViewerLayout.Layers.ElementAt(lindex2); // get parent layer
                if (!aL2.Name.StartsWith(SeeDefine.VIEWER_LINE1) &&
                    !aL2.Name.StartsWith(SeeDefine.VIEWER_POLYLINE1) && !aL2.Name.StartsWith(SeeDefine.VIEWER_ELLIPSE1))
                    continue;

                foreach (var ent2 in this.seeViewerLayout.Entities)
                {
                    // only for rooms
                    if (ent.LayerIndex == ent2.LayerIndex)
                        ent.Visible = this.roomToolStripMenuItem.Checked;
                }
            }

            this.seeViewerLayout.Invalidate();
        }

        /// <summary>
        /// Shows or hides every entity on a Pipe layer, which holds the bars built by
        /// ParseXmlData3DPath.
        /// </summary>
        private void cablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.cablesToolStripMenuItem.Checked)
                this.cablesToolStripMenuItem.Checked = false;
            else
                this.cablesToolStripMenuItem.Checked = true;
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                // find it's parents
                var lindex2 = ent.LayerIndex;
                var aL2 = this.seeViewerLayout.Layers.ElementAt(lindex2); // get parent layer
                if (aL2.Name.StartsWith("Pipe"))
                {
                    ent.Visible = this.cablesToolStripMenuItem.Checked;
                }
            }

            this.seeViewerLayout.Invalidate();
        }

        /// <summary>
        /// Toggles entities on Poly2, Text2 and Line2 layers. These are literal name prefixes, so
        /// they match any layer number whose digits begin with 2, such as Poly2005 or Line21003.
        /// </summary>
        private void planToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.planToolStripMenuItem.Checked)
                this.planToolStripMenuItem.Checked = false;
            else
                this.planToolStripMenuItem.Checked = true;
            foreach (var ent in this.seeViewerLayout.Entities)
            {
                // find it's parents
                var lindex2 = ent.LayerIndex;
                var aL2 = this.seeViewerLayout.Layers.ElementAt(lindex2); // get parent layer
                if (!aL2.Name.StartsWith("Poly2") && !aL2.Name.StartsWith("Text2") &&
                    !aL2.Name.StartsWith("Line2"))
                    continue;

                foreach (var ent2 in this.seeViewerLayout.Entities)
                {
                    // only for rooms
                    if (ent.LayerIndex == ent2.LayerIndex)
                        ent.Visible = this.planToolStripMenuItem.Checked;
                }
            }

            this.seeViewerLayout.Invalidate();
        }

        private void close_Click(object sender, EventArgs e)
        { 
            Close();
        }

        /// <summary>
        /// Lets types in the same assembly that hold this form add an entity to the viewport on a
        /// given layer with a color.
        /// </summary>
        internal void AddEntity(Entity ent, int layerIndex, ref Color color)
        {
            this.seeViewerLayout.Entities.Add(ent, layerIndex, color);
        }

        /// <summary>
        /// Relabels the close button for lgID; an id missing from _closeDic throws
        /// KeyNotFoundException.
        /// </summary>
        internal void SetLanguage(EbLanguageId lgID)
        {
            var close = this._closeDic[lgID];
            this.close.Text = close;
        }

        public string GetLanguage(EbLanguageId lgID)
        {
            return "";
        }

        /// <summary>
        /// A first Escape leaves a dynamic pan, zoom, rotate or zoom-window mode by returning to
        /// visible box selection, and keeps the selection. Only when none of those modes is active
        /// does it clear every Selected flag. Ctrl+P starts the print capture.
        /// </summary>
        private void seeViewerLayout_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.seeViewerLayout.ActionMode == actionType.DynamicPan ||
                    this.seeViewerLayout.ActionMode == actionType.DynamicZoom ||
                    this.seeViewerLayout.ActionMode == actionType.DynamicRotate ||
                    this.seeViewerLayout.ActionMode == actionType.ZoomWindow)
                {
                    this.seeViewerLayout.ActionMode = actionType.SelectVisibleByBox;
                    return;
                }

                foreach (var entity in this.seeViewerLayout.Entities)
                {
                    entity.Selected = false;
                }
            }

            if (e.KeyCode == Keys.P)
            {
                // ModifierKeys reads the modifier state at the moment the key arrives, so P alone
                // does nothing.
                if (ModifierKeys.HasFlag(Keys.Control))
                {
                    this.Print3DCapture();
                }
            }
        }

        /// <summary>
        /// Hides the view cube, toolbar and legends and refreshes so the screen copy shows only the
        /// scene. It then replaces the print document and preview dialog with new ones, captures
        /// the screen, and shows the preview without blocking.
        /// </summary>
        private void Print3DCapture()
        {
            this.seeViewerLayout.ViewCubeIcon.Visible = false;
            this.seeViewerLayout.ToolBar.Visible = false;

            foreach (var lg in this.seeViewerLayout.Legends)
            {
                lg.Visible = false;
            }

            this.seeViewerLayout.Refresh();
            // The old dialog and document are disposed and rebuilt each time, so exactly one
            // PrintPage handler is attached to the document in use.
            this.printPreviewDialog1.Dispose();
            this._printDocument1.Dispose();
            this._printDocument1 = new PrintDocument();
            this._printDocument1.DefaultPageSettings.PrinterResolution = new PrinterResolution();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this._printDocument1.PrintPage += this.printDocument1_PrintPage;
            this.printPreviewDialog1.Name = "SEE ELECTRICAL BUILDING 3D PRINTING";
            this._printDocument1.DocumentName = "SEE ELECTRICAL BUILDING 3D PRINTING";
            // The capture must come after Refresh, so the hidden overlays are gone from the
            // screen, and before the preview renders, because printDocument1_PrintPage draws
            // _memoryImage.
            this.CaptureScreen();
            this.printPreviewDialog1.Document = this._printDocument1;
            this.printPreviewDialog1.Show();
            // Only the view cube is restored here; CaptureScreen shows the toolbar again, and the
            // legends stay hidden.
            this.seeViewerLayout.ViewCubeIcon.Visible = true;
            return;
        }

        private void seeViewerLayout_Enter(object sender, EventArgs e)
        {
            // Each time the viewport gains focus it fits the whole scene, then calls ZoomCamera
            // with -30.
            this.seeViewerLayout.ZoomFit();
            this.seeViewerLayout.ZoomCamera(-30);
        }

        private void seeViewerLayout_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the viewport's area of the screen into _memoryImage and also writes it to
        /// SeeEyeShotViewer.bmp in the current working directory.
        /// </summary>
        private void CaptureScreen()
        {
            // The form stays topmost during the copy so no other window covers the pixels that
            // CopyFromScreen reads.
            this.TopMost = true;
            var myGraphics = this.CreateGraphics();
            var s = new Size(this.seeViewerLayout.Width, this.seeViewerLayout.Height);
            this._printDocument1.OriginAtMargins = false;
            // The previous capture is disposed before it is replaced; the null-conditional covers
            // the first call, when no bitmap exists yet.
            this._memoryImage?.Dispose();
            this._memoryImage = new Bitmap(s.Width, s.Height, myGraphics);
            var memoryGraphics = Graphics.FromImage(this._memoryImage);
            // The viewport's Location is in the form's client coordinates, so the form converts it
            // to screen coordinates for CopyFromScreen.
            var loc = this.FindForm().PointToScreen(this.seeViewerLayout.Location);
            memoryGraphics.CopyFromScreen(loc.X, loc.Y, 0, 0, s);
            var gdest = this.CreateGraphics();
            Image img = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, gdest);
            var gsrc = Graphics.FromImage(img);
            // Each HDC taken with GetHdc is released before its Graphics is disposed; the BitBlt
            // copies the form's client area into img, which is disposed right afterwards.
            var hSrcDC = gdest.GetHdc();
            var hDC = gsrc.GetHdc();
            BitBlt(hDC, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height, hSrcDC, 0, 0, 13369376);
            gdest.ReleaseHdc(hSrcDC);
            gsrc.ReleaseHdc(hDC);
            gsrc.Dispose();
            img.Dispose();
            gdest.Dispose();
            memoryGraphics.Dispose();
            myGraphics.Dispose();
            // A relative file name, so the bitmap lands in the process's current directory and
            // overwrites an earlier one.
            this._memoryImage.Save("SeeEyeShotViewer.bmp", ImageFormat.Bmp);
            this.seeViewerLayout.ToolBar.Visible = true;
            this.TopMost = false;
        }

        /// <summary>
        /// Fits the capture to the printable area. If the form is narrower than the area, the image
        /// is drawn at the form's width and height. If it is wider, the width becomes the area
        /// width and the height keeps the form's ratio, so a 1000 × 500 form on an area 800 wide
        /// gives 800 × 400. Equal widths keep the area unchanged.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            var adjustedRect = e.PageSettings.PrintableArea;
            if (this.Width < adjustedRect.Width)
            {
                adjustedRect.Width = this.Width;
                adjustedRect.Height = this.Height;
            }
            else if (this.Width > adjustedRect.Width)
            {
                adjustedRect.Height = (this.Height * adjustedRect.Width) / this.Width;
            }

            e.Graphics.DrawImage(this._memoryImage, adjustedRect);
        }
        void SeeViewer_MouseHover(object sender, EventArgs e)
        {
        }


        void seeViewerLayout_MouseEnter(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container holds the context menu, so disposing it releases
            // that menu too.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// GDI block transfer that CaptureScreen uses to copy pixels between device contexts.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth,
            int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, System.Int32 dwRop);

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            devDept.Eyeshot.BoundingBox boundingBox2 = new devDept.Eyeshot.BoundingBox(new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ((ushort)(3855)), false, false, new devDept.Geometry.Point3D(0D, 0D, 0D), new devDept.Geometry.Point3D(1D, 1D, 1D));
            devDept.Eyeshot.ShortcutKeysSettings shortcutKeysSettings2 = new devDept.Eyeshot.ShortcutKeysSettings(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I, ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)))), (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F), (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Add), (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Subtract), (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C), (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V), ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.X)))), (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G), ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.G))), System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)))), ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control))), ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control))), ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)))), System.Windows.Forms.Keys.Escape);
            devDept.Eyeshot.BackgroundSettings backgroundSettings2 = new devDept.Eyeshot.BackgroundSettings(devDept.Eyeshot.backgroundStyleType.Gradient, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(163)))), ((int)(((byte)(210)))))
                , 0.75F, null);
            devDept.Eyeshot.Camera camera2 = new devDept.Eyeshot.Camera(new devDept.Geometry.Point3D(0D, 0D, 0D), 100D, new devDept.Geometry.Quaternion(0.1294095225512603D, 0.22414386804201341D, 0.48296291314453414D, 0.8365163037378079D), devDept.Eyeshot.projectionType.Perspective, 50D, 17.760010796248828D);
            devDept.Eyeshot.ToolBarButton toolBarButton2 = new devDept.Eyeshot.ToolBarButton(null, "Zoom Window", "Zoom Window", System.Windows.Forms.ToolBarButtonStyle.ToggleButton, true, true);
            devDept.Eyeshot.ToolBarButton toolBarButton3 = new devDept.Eyeshot.ToolBarButton(null, "Zoom", "Zoom", System.Windows.Forms.ToolBarButtonStyle.ToggleButton, true, true);
            devDept.Eyeshot.ToolBarButton toolBarButton4 = new devDept.Eyeshot.ToolBarButton(null, "Pan", "Pan", System.Windows.Forms.ToolBarButtonStyle.ToggleButton, true, true);
            devDept.Eyeshot.ToolBarButton toolBarButton5 = new devDept.Eyeshot.ToolBarButton(null, "Rotate", "Rotate", System.Windows.Forms.ToolBarButtonStyle.ToggleButton, true, true);
            devDept.Eyeshot.ToolBarButton toolBarButton6 = new devDept.Eyeshot.ToolBarButton(null, "Zoom Fit", "Zoom Fit", System.Windows.Forms.ToolBarButtonStyle.PushButton, true, true);
            devDept.Eyeshot.ToolBar toolBar2 = new devDept.Eyeshot.ToolBar(devDept.Eyeshot.toolBarPositionType.Top, true, new devDept.Eyeshot.ToolBarButton[] {
            toolBarButton2,
            toolBarButton3,
            toolBarButton4,
            toolBarButton5,
            toolBarButton6});
            devDept.Eyeshot.Legend legend1 = new devDept.Eyeshot.Legend(0D, 100D, "Title", "Subtitle", new System.Drawing.Point(24, 24), new System.Drawing.Size(10, 30), false, false, false, "{0:0.##}", System.Drawing.Color.Transparent, System.Drawing.Color.Maroon, System.Drawing.Color.Maroon, new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold), new System.Drawing.Font("Tahoma", 8.25F), new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(255))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(255))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(191)))), ((int)(((byte)(255))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(191))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(127))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(63))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(63)))), ((int)(((byte)(0))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))),
        });
            devDept.Eyeshot.Grid grid2 = new devDept.Eyeshot.Grid(new devDept.Geometry.Point3D(-50D, -50D, 0D), new devDept.Geometry.Point3D(100D, 100D, 0D), 1D, new devDept.Geometry.Plane(new devDept.Geometry.Point3D(0D, 0D, 0D), new devDept.Geometry.Vector3D(0D, 0D, 1D)), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32))))), false, false, false, false, 10, 100, 10, System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90))))));
            devDept.Eyeshot.OriginSymbol originSymbol2 = new devDept.Eyeshot.OriginSymbol(10, devDept.Eyeshot.originSymbolStyleType.TetraxialArrows, new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Maroon, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue, "Origin", "X", "Y", "Z", false);
            devDept.Eyeshot.RotateSettings rotateSettings2 = new devDept.Eyeshot.RotateSettings(new devDept.Eyeshot.MouseButton(System.Windows.Forms.MouseButtons.Middle, devDept.Eyeshot.ModifierKeys.None), 10F, true, 1, devDept.Eyeshot.rotationStyleType.Trackball, devDept.Eyeshot.rotationCenterType.Target, new devDept.Geometry.Point3D(0D, 0D, 0D));
            devDept.Eyeshot.ZoomSettings zoomSettings2 = new devDept.Eyeshot.ZoomSettings(new devDept.Eyeshot.MouseButton(System.Windows.Forms.MouseButtons.Middle, devDept.Eyeshot.ModifierKeys.Shift), 25, true, devDept.Eyeshot.zoomStyleType.FollowMouse, false, 1D, System.Drawing.Color.DeepSkyBlue, devDept.Eyeshot.perspectiveFitType.Height);
            devDept.Eyeshot.Viewport viewport2 = new devDept.Eyeshot.Viewport(new System.Drawing.Point(0, 0), new System.Drawing.Size(784, 444), backgroundSettings2, camera2, toolBar2, new devDept.Eyeshot.Legend[] {
            legend1}, devDept.Eyeshot.displayType.Rendered, false, false, false, false, new devDept.Eyeshot.Grid[] {
            grid2}, originSymbol2, false, rotateSettings2, zoomSettings2, new devDept.Eyeshot.PanSettings(new devDept.Eyeshot.MouseButton(System.Windows.Forms.MouseButtons.Middle, devDept.Eyeshot.ModifierKeys.Control), 25, true));
            devDept.Eyeshot.DisplayModeSettings displayModeSettings2 = new devDept.Eyeshot.DisplayModeSettings(false, devDept.Eyeshot.edgeColorMethodType.BackgroundColor, System.Drawing.Color.Black, 0F, 0F, devDept.Eyeshot.silhouettesDrawingType.Never, false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeeViewer));
            this.seeViewerLayout = new devDept.Eyeshot.SingleViewportLayout();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.close = new System.Windows.Forms.Button();
            this.foot = new System.Windows.Forms.Label();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.seeViewerLayout)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // seeViewerLayout
            // 
            this.seeViewerLayout.AmbientLight = System.Drawing.Color.Silver;
            this.seeViewerLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.seeViewerLayout.BoundingBox = boundingBox2;
            this.seeViewerLayout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.seeViewerLayout.ForeColor = System.Drawing.SystemColors.GrayText;
            this.seeViewerLayout.Location = new System.Drawing.Point(12, 12);
            this.seeViewerLayout.Name = "seeViewerLayout";
            this.seeViewerLayout.PickBoxSize = 4;
            this.seeViewerLayout.SelectionColor = System.Drawing.Color.DeepPink;
            this.seeViewerLayout.ShortcutKeys = shortcutKeysSettings2;
            this.seeViewerLayout.Size = new System.Drawing.Size(784, 444);
            this.seeViewerLayout.TabIndex = 0;
            this.seeViewerLayout.Text = "seeEyeShotLayout";
            viewport2.Legends = new devDept.Eyeshot.Legend[] {
            legend1};
            this.seeViewerLayout.Viewports.Add(viewport2);
            this.seeViewerLayout.ViewportsGap = 2;
            this.seeViewerLayout.Wireframe = displayModeSettings2;
            this.seeViewerLayout.SelectionChanged += new devDept.Eyeshot.ViewportLayout.SelectionChangedEventHandler(this.singleViewportLayout1_SelectionChanged);
            this.seeViewerLayout.Click += new System.EventHandler(this.singleViewportLayout1_Click);
            this.seeViewerLayout.Enter += new System.EventHandler(this.seeViewerLayout_Enter);
            this.seeViewerLayout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.seeViewerLayout_KeyDown);
            this.seeViewerLayout.MouseEnter += new System.EventHandler(this.seeViewerLayout_MouseEnter);
            this.seeViewerLayout.MouseHover += new System.EventHandler(this.seeViewerLayout_MouseHover);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.cablesToolStripMenuItem,
            this.roomToolStripMenuItem,
            this.planToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(135, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem1.Text = "Consumers";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // cablesToolStripMenuItem
            // 
            this.cablesToolStripMenuItem.Checked = true;
            this.cablesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cablesToolStripMenuItem.Name = "cablesToolStripMenuItem";
            this.cablesToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.cablesToolStripMenuItem.Text = "Cables";
            this.cablesToolStripMenuItem.Visible = false;
            this.cablesToolStripMenuItem.Click += new System.EventHandler(this.cablesToolStripMenuItem_Click);
            // 
            // roomToolStripMenuItem
            // 
            this.roomToolStripMenuItem.Checked = true;
            this.roomToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.roomToolStripMenuItem.Name = "roomToolStripMenuItem";
            this.roomToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.roomToolStripMenuItem.Text = "Rooms";
            this.roomToolStripMenuItem.Visible = false;
            this.roomToolStripMenuItem.Click += new System.EventHandler(this.roomToolStripMenuItem_Click);
            // 
            // planToolStripMenuItem
            // 
            this.planToolStripMenuItem.Checked = true;
            this.planToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.planToolStripMenuItem.Name = "planToolStripMenuItem";
            this.planToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.planToolStripMenuItem.Text = "Plans";
            this.planToolStripMenuItem.Visible = false;
            this.planToolStripMenuItem.Click += new System.EventHandler(this.planToolStripMenuItem_Click);
            // 
            // close
            // 
            this.close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.close.Location = new System.Drawing.Point(727, 470);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(69, 23);
            this.close.TabIndex = 1;
            this.close.Text = "Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // foot
            // 
            this.foot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.foot.AutoSize = true;
            this.foot.Location = new System.Drawing.Point(12, 475);
            this.foot.MaximumSize = new System.Drawing.Size(200, 200);
            this.foot.MinimumSize = new System.Drawing.Size(600, 0);
            this.foot.Name = "foot";
            this.foot.Size = new System.Drawing.Size(600, 13);
            this.foot.TabIndex = 3;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SeeEyeShotViewer.Properties.Settings.Default, "SEEEB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Text = global::SeeEyeShotViewer.Properties.Settings.Default.SEEEB;
            this.printPreviewDialog1.Visible = false;
            // 
            // SeeViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 505);
            this.Controls.Add(this.close);
            this.Controls.Add(this.foot);
            this.Controls.Add(this.seeViewerLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SeeViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SEE Electrical Building";
            this.MouseHover += new System.EventHandler(this.SeeViewer_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.seeViewerLayout)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      
       
    }
}
