// Stand-in for DotNetBar's panels and buttons (ExpandablePanel, ButtonX, Controls.SwitchButton,
// StyleManager) as plain WinForms controls: only the members MulDevice uses. Members that only
// style are plain properties that keep what is set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Metro, StyleManagerControlled }
    public enum eButtonStyle { ImageAndText }
    public enum eButtonColor { Flat, OrangeWithBackground }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, BarDockedBorder, ItemText, PanelBorder, PanelText }
    public enum eBorderType { SingleLine, RaisedInner }
    public enum eCornerType { Square }
    public enum eStyle { Windows7Blue }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ElementStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
        public eCornerType CornerType { get; set; }
    }

    public class ShapeDescriptor
    {
    }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
    }

    /// <summary>A panel that shows TitleText in a title strip TitleHeight pixels high.</summary>
    public class ExpandablePanel : Panel
    {
        private string FsTitleText = "";
        private int FiTitleHeight = 20;

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        /// <summary>
        /// Stored but never read. This stub draws no expand button and has no collapsed state,
        /// whereas the DotNetBar panel can collapse to its title.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string TitleText
        {
            get { return FsTitleText; }
            set { FsTitleText = value ?? ""; Invalidate(); }
        }

        public int TitleHeight
        {
            get { return FiTitleHeight; }
            set { FiTitleHeight = value; Invalidate(); }
        }

        /// <summary>
        /// The title strip is drawn in fixed system colors, and Style and TitleStyle are ignored,
        /// unlike DotNetBar, which paints from them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width - 1, FiTitleHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, title);
            TextRenderer.DrawText(e.Graphics, FsTitleText, Font, title, SystemColors.ControlLightLight,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
        }
    }

    public class ButtonX : Button
    {
        private readonly ToolTip FToolTip = new ToolTip();
        private string FsTooltip = "";
        private eButtonColor FColorTable;

        public ShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public string Tooltip
        {
            get { return FsTooltip; }
            set { FsTooltip = value; FToolTip.SetToolTip(this, value); }
        }

        /// <summary>Kept as set; Flat is shown pressed-in so the chosen mode can be seen.</summary>
        public eButtonColor ColorTable
        {
            get { return FColorTable; }
            set { FColorTable = value; FlatStyle = value == eButtonColor.Flat ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    public class StyleManager : Component
    {
        /// <summary>
        /// This stub only adds itself to the container and keeps ManagerStyle and
        /// MetroColorParameters as set. Unlike DotNetBar's StyleManager, it restyles no form or
        /// control.
        /// </summary>
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>An on/off switch: a click flips Value, and it shows OnText or OffText.</summary>
    public class SwitchButton : CheckBox
    {
        private string FsOnText = "On";
        private string FsOffText = "Off";

        public event EventHandler ValueChanged;

        public SwitchButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Text = FsOffText;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public string OnText
        {
            get { return FsOnText; }
            set { FsOnText = value; Text = Checked ? FsOnText : FsOffText; }
        }

        public string OffText
        {
            get { return FsOffText; }
            set { FsOffText = value; Text = Checked ? FsOnText : FsOffText; }
        }

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Text = Checked ? FsOnText : FsOffText;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
