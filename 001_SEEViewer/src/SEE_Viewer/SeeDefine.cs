// ReSharper disable once CheckNamespace
namespace SeeEyeShotViewer
{
    // ReSharper disable InconsistentNaming
    internal static class SeeDefine
    {
        //*************************************************************************************
        // Messages
        //*************************************************************************************
        public const string SEEELECTRICALBUILDING = "SEE Electrical Building";
        /// <summary>
        /// Message texts are fixed English strings; the one for a missing xml file ends with a
        /// colon and a space, so text appended to it reads on after the colon.
        /// </summary>
        public const string NETFRAMEWORKVERSION4NOTINSTALLED = "The .NET Framework 4 is not installed.";
        public const string SeeViewer_OnImportXmlFile_Xml_Not_Found = "Xml file not found: ";
        public const string VIEWER_BEGIN_PARSING_FILE = "Begin parsing the xml file";

        /// <summary>
        /// Lines are broken with \r\n, the last line included; the text names the /? switch, the
        /// optional xml argument and its default file, and as a plain string it stays right only
        /// while kept in step with the code that reads the command line.
        /// </summary>
        public const string SEE_3D_HELP =
            "SeeEyeShotViewer: shows a building of SEE Electrical Building in 3D.\r\n" +
            "Usage: SeeEyeShotViewer.exe [file.xml]\r\n" +
            "  file.xml  the exported building, found from the current folder or the program's\r\n" +
            "            (default: SeeEyeShotViewer.xml beside the program)\r\n" +
            "  /?        shows this help\r\n" +
            "In the view: Esc clears the selection, Ctrl+P prints the view.\r\n";

        //*************************************************************************************
        // Layer-name prefixes
        //*************************************************************************************
        public const string VIEWER_LINE1 = "Line1";
        /// <summary>
        /// The five layer prefixes are all five characters long, four letters and a digit, and none
        /// is the start of another, so a layer name can begin with at most one of them; ellipses
        /// have a prefix only in set 1 and texts only in set 2.
        /// </summary>
        public const string VIEWER_POLYLINE1 = "Poly1";
        public const string VIEWER_ELLIPSE1 = "Elli1";
        public const string VIEWER_LINE2 = "Line2";
        public const string VIEWER_POLYLINE2 = "Poly2";
        public const string VIEWER_TEXT2 = "Text2";

        //*************************************************************************************
        // Xml: project, components and their attributes
        //*************************************************************************************
        public const string XML_TAG_PROJECT = "Project";
        /// <summary>
        /// Xml names compare with case, so these spellings must match the exported file exactly:
        /// element tags here are capitalized, attribute names lower-case. Component and Components
        /// differ only by the final s, so they must be matched as whole names.
        /// </summary>
        public const string XML_TAG_COMPONENTS = "Components";
        public const string XML_TAG_COMPONENT = "Component";
        public const string XML_TAG_ATTRIBUTE_LANGUAGE = "language";
        public const string XML_TAG_ATTRIBUTE_NAME = "name";
        public const string XML_TAG_ATTRIBUTE_DESCRIPTION = "description";
        public const string XML_TAG_ATTRIBUTE_ANGLE = "angle";
        public const string XML_TAG_ATTRIBUTE_SELECTED = "selected";
        public const string XML_TAG_ATTRIBUTE_TRANSPARENCY = "transparency";
        /// <summary>
        /// A value that an attribute can hold, not an attribute name, though it sits with them.
        /// </summary>
        public const string XML_TAG_ATTRIBUTE_VALUE_ON = "On";

        //*************************************************************************************
        // Xml: geometries
        //*************************************************************************************
        public const string XML_TAG_CYLINDER = "Cylinder";
        /// <summary>
        /// Cube and Cuboid are two distinct tags, and Line and Polyline are element names, separate
        /// from the Line1 and Poly1 layer prefixes above.
        /// </summary>
        public const string XML_TAG_POLYLINE = "Polyline";
        public const string XML_TAG_CUBE = "Cube";
        public const string XML_TAG_LINE = "Line";
        public const string XML_TAG_ELLIPSE = "Ellipse";
        public const string XML_TAG_TEXT = "Text";
        public const string XML_TAG_SPHERE = "Sphere";
        public const string XML_TAG_CUBOID = "Cuboid";
        public const string XML_TAG_PRISM = "Prism";

        //*************************************************************************************
        // Xml: properties of a geometry
        //*************************************************************************************
        public const string XML_TAG_POINT = "Point";
        /// <summary>
        /// These are spelled with capitals like the element tags, unlike the lower-case attribute
        /// names above.
        /// </summary>
        public const string XML_TAG_REFERENCE = "Reference";
        public const string XML_TAG_COLOR = "Color";
        public const string XML_TAG_WIDTH = "Width";
        public const string XML_TAG_HEIGHT = "Height";
        public const string XML_TAG_LENGTH = "Length";
        public const string XML_TAG_RADIUS = "Radius";
        public const string XML_TAG_RADIUSX = "RadiusX";
        public const string XML_TAG_RADIUSY = "RadiusY";
        public const string XML_TAG_STARTANGLE = "StartAngle";
        public const string XML_TAG_ENDANGLE = "EndAngle";
        /// <summary>
        /// Start is the beginning of StartAngle, as End is of EndAngle and Radius of RadiusX and
        /// RadiusY, so a whole-name comparison tells these apart where a prefix test would not.
        /// </summary>
        public const string XML_TAG_START = "Start";
        public const string XML_TAG_END = "End";
        public const string XML_TAG_VALUE = "Value";
        public const string XML_TAG_BOLD = "Bold";
        public const string XML_TAG_LAYER = "Layer";
        // ReSharper restore InconsistentNaming
    }
}
