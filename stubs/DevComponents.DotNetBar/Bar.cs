// Stand-in for DotNetBar's toolbar (Bar) and its items, built on the plain WinForms ToolStrip:
// only the members MulDevice uses. Members that only style are plain properties.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : ToolStrip, ISupportInitialize
    {
        public bool AntiAlias { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public ImageList Images
        {
            get { return ImageList; }
            set { ImageList = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseItem : ToolStripButton
    {
    }

    public class ButtonItem : BaseItem
    {
        public eButtonStyle ButtonStyle { get; set; }

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }
    }

    public class LabelItem : BaseItem
    {
    }

    /// <summary>An on/off item: a click flips Value, and the item shows OnText or OffText.</summary>
    public class SwitchButtonItem : BaseItem
    {
        private string FsOnText = "On";
        private string FsOffText = "Off";

        public event EventHandler ValueChanged;

        public SwitchButtonItem()
        {
            CheckOnClick = true;
            Text = FsOffText;
        }

        public int ButtonWidth
        {
            get { return Width; }
            set { AutoSize = false; Width = value; }
        }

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
