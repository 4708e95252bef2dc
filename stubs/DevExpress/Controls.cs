// Stand-in for DevExpress (commercial WinForms controls no registry serves):
// thin subclasses of the WinForms controls with only the members that SeePdfConverter calls.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        False
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SimpleButton : Button
    {
        public DefaultBoolean ShowFocusRectangle { get; set; }
    }
}

// Namespaces that Program.cs names and calls nothing from.
namespace DevExpress.Skins
{
    public static class Skin
    {
    }
}

namespace DevExpress.LookAndFeel
{
    public static class UserLookAndFeel
    {
    }
}
