// Stand-in for the Iocomp ActiveX instrument controls (AxisAnalogLibrary, AxisDigitalLibrary):
// plain WinForms controls with only the members MulDevice uses; no COM, no AxHost. OcxState only
// keeps what the designer sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Iocomp
{
    /// <summary>What every stand-in control shares with the designers' use of the ActiveX wrappers.</summary>
    public class AxStandIn : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public AxStandIn()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace AxisAnalogLibrary
{
    /// <summary>An editable number; a Value set is kept within ValueMin..ValueMax, and OnChange is raised whenever Value changes.</summary>
    public class AxiAnalogOutputX : Iocomp.AxStandIn
    {
        private readonly TextBox FEdit = new TextBox();
        private double FfValue;
        private double FfValueMin;
        private double FfValueMax = 100;
        private int FiPrecision = 3;

        public event EventHandler OnChange;

        public AxiAnalogOutputX()
        {
            FEdit.Dock = DockStyle.Fill;
            FEdit.TextAlign = HorizontalAlignment.Right;
            FEdit.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) TakeEdit(); };
            FEdit.Leave += (s, e) => TakeEdit();
            Controls.Add(FEdit);
            ShowValue();
        }

        public string UnitsText { get; set; }

        public int Precision
        {
            get { return FiPrecision; }
            set { FiPrecision = value; ShowValue(); }
        }

        public double ValueMin
        {
            get { return FfValueMin; }
            set { FfValueMin = value; }
        }

        public double ValueMax
        {
            get { return FfValueMax; }
            set { FfValueMax = value; }
        }

        public double Value
        {
            get { return FfValue; }
            set
            {
                double f = Math.Max(FfValueMin, Math.Min(FfValueMax, value));
                bool bChanged = f != FfValue;
                FfValue = f;
                ShowValue();
                if (bChanged && OnChange != null)
                    OnChange(this, EventArgs.Empty);
            }
        }

        private void ShowValue()
        {
            FEdit.Text = FfValue.ToString("F" + FiPrecision);
        }

        /// <summary>Takes the number the user typed; text that is no number puts the value back.</summary>
        private void TakeEdit()
        {
            double f;
            if (double.TryParse(FEdit.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out f))
                Value = f;
            ShowValue();
        }
    }

    /// <summary>Shows Value as a seven-segment style read-out.</summary>
    public class AxiSevenSegmentAnalogX : Iocomp.AxStandIn
    {
        private double FfValue;

        public AxiSevenSegmentAnalogX()
        {
            BackColor = Color.Black;
            ForeColor = Color.Lime;
            Font = new Font(FontFamily.GenericMonospace, 14F, FontStyle.Bold);
        }

        public double Value
        {
            get { return FfValue; }
            set { FfValue = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, FfValue.ToString("F3"), Font, ClientRectangle, ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace AxisDigitalLibrary
{
    /// <summary>A lamp shown lit while Active.</summary>
    public class AxiLedRectangleX : Iocomp.AxStandIn
    {
        private bool FbActive;

        public bool Active
        {
            get { return FbActive; }
            set { FbActive = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(FbActive ? Color.Lime : Color.DarkGreen))
                e.Graphics.FillRectangle(b, 2, 2, Width - 4, Height - 4);
        }
    }

    /// <summary>An on/off toggle: a click flips Active; OnChange is raised whenever Active changes.</summary>
    public class AxiSwitchToggleX : Iocomp.AxStandIn
    {
        private bool FbActive;

        public event EventHandler OnChange;

        public bool Active
        {
            get { return FbActive; }
            set
            {
                if (FbActive == value)
                    return;
                FbActive = value;
                Invalidate();
                if (OnChange != null)
                    OnChange(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Active = !Active;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(FbActive ? Brushes.LimeGreen : Brushes.Gray, 0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(Brushes.WhiteSmoke, FbActive ? Width / 2 : 1, 1, Width / 2 - 1, Height - 3);
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
        }
    }
}
