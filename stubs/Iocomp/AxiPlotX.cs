// Stand-in for the Iocomp ActiveX plot control (AxiPlotLibrary, iPlotLibrary): a plain WinForms
// control that keeps the points it is given against elapsed time and draws them on one Y axis.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace iPlotLibrary
{
    public class iPlotAxisX
    {
        public double Min { get; set; }
        public double Span { get; set; } = 10;
    }

    public class iPlotChannelX
    {
        private DateTime FStart = DateTime.Now;
        internal readonly List<PointF> Points = new List<PointF>();

        public void ResetElapsedStartTime()
        {
            FStart = DateTime.Now;
        }

        /// <summary>Adds a point at the seconds elapsed since the start time.</summary>
        public void AddYElapsedTime(double y)
        {
            Points.Add(new PointF((float)(DateTime.Now - FStart).TotalSeconds, (float)y));
        }
    }

    public class iPlotToolBarX
    {
        internal double Zoom = 1;
        internal bool ZoomBox;

        public void DoButtonClickZoomIn() { Zoom *= 2; }
        public void DoButtonClickZoomOut() { Zoom /= 2; }
        public void DoButtonClickResume() { Zoom = 1; ZoomBox = false; }
        public void DoButtonClickZoomBox() { ZoomBox = !ZoomBox; }
    }
}

namespace AxiPlotLibrary
{
    public class IiPlotXEvents_OnMouseDownEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;
    }

    public delegate void IiPlotXEvents_OnMouseDownEventHandler(object sender, IiPlotXEvents_OnMouseDownEvent e);

    public class AxiPlotX : Iocomp.AxStandIn
    {
        /// <summary>Seconds of elapsed time shown across the plot's width.</summary>
        private const float XSpan = 60;
        private static readonly Color[] TraceColors = { Color.Red, Color.Blue, Color.Green };
        private readonly List<iPlotLibrary.iPlotAxisX> FYAxes = new List<iPlotLibrary.iPlotAxisX>();
        private readonly List<iPlotLibrary.iPlotChannelX> FChannels = new List<iPlotLibrary.iPlotChannelX>();
        private readonly iPlotLibrary.iPlotToolBarX FToolBar = new iPlotLibrary.iPlotToolBarX();

        /// <summary>Raised on a mouse press; button is 1 for the left, 2 for the right and 4 for the middle one.</summary>
        public new event IiPlotXEvents_OnMouseDownEventHandler OnMouseDown;

        public AxiPlotX()
        {
            BackColor = Color.White;
            MouseDown += (s, e) =>
            {
                int iButton = e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : e.Button == MouseButtons.Middle ? 4 : 0;
                if (OnMouseDown != null)
                    OnMouseDown(this, new IiPlotXEvents_OnMouseDownEvent { button = iButton, x = e.X, y = e.Y });
            };
        }

        private static T Item<T>(List<T> list, int i) where T : new()
        {
            while (list.Count <= i)
                list.Add(new T());
            return list[i];
        }

        public iPlotLibrary.iPlotAxisX get_YAxis(int i) { return Item(FYAxes, i); }
        public iPlotLibrary.iPlotChannelX get_Channel(int i) { Invalidate(); return Item(FChannels, i); }
        /// <summary>
        /// The index is ignored and one shared toolbar is returned, unlike iPlot, where each index
        /// names its own toolbar.
        /// </summary>
        public iPlotLibrary.iPlotToolBarX get_ToolBar(int i) { Invalidate(); return FToolBar; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Every channel is scaled by Y axis 0 alone, and the X span is fixed at XSpan seconds.
            // In iPlot, channels can be tied to their own axes.
            iPlotLibrary.iPlotAxisX axis = get_YAxis(0);
            double fSpan = axis.Span / FToolBar.Zoom;
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            for (int i = 0; i < FChannels.Count; i++)
            {
                List<PointF> pts = FChannels[i].Points;
                if (pts.Count < 2 || fSpan <= 0)
                    continue;
                float fStart = Math.Max(0, pts[pts.Count - 1].X - XSpan);
                List<PointF> shown = new List<PointF>();
                foreach (PointF p in pts)
                {
                    if (p.X >= fStart)
                        shown.Add(new PointF((p.X - fStart) / XSpan * (Width - 1), (float)((Height - 1) * (1 - (p.Y - axis.Min) / fSpan))));
                }
                if (shown.Count > 1)
                    using (Pen pen = new Pen(TraceColors[i % TraceColors.Length]))
                        e.Graphics.DrawLines(pen, shown.ToArray());
            }
        }
    }
}
