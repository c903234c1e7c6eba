// Stand-in for MetroFramework, which NuGet does not serve: plain Windows Forms controls
// with only the members that frmMain.Designer.cs sets.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework {
    public enum MetroColorStyle { Blue }
    public enum MetroThemeStyle { Light }
    public enum MetroLabelSize { Custom }
    public enum MetroTextBoxSize { Tall }
}

namespace MetroFramework.Forms {
    public class MetroForm : Form { }
}

namespace MetroFramework.Controls {
    public class MetroButton : Button {
        public float FontSizeW { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseSelectable { get; set; }
        // Without UseCustomForeColor the theme's text color is used.
        public override Color ForeColor { get => UseCustomForeColor ? base.ForeColor : SystemColors.ControlText; set => base.ForeColor = value; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroLabel : Label {
        public MetroLabelSize FontSize { get; set; }
        public float FontSizeW { get; set; }
    }

    public class MetroTextBox : TextBox {
        public MetroButton CustomButton { get; } = new MetroButton();
        public MetroTextBoxSize FontSize { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseSelectable { get; set; }
        /// <summary>
        /// Watermark color and font are only stored here, while MetroFramework's text box draws its
        /// watermark with them.
        /// </summary>
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }
}
