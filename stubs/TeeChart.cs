// Stand-in for the TeeChart ActiveX chart (AxTeeChart/TeeChart), which can't be had here. It holds
// only the members the program calls and hands the drawing on to ZedGraph.
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace TeeChart
{
    public enum ESeriesClass
    {
        scLine
    }
}

namespace AxTeeChart
{
    public class ITChartEvents_OnMouseMoveEvent
    {
        public int x;
        public int y;

        public ITChartEvents_OnMouseMoveEvent(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public delegate void ITChartEvents_OnMouseMoveEventHandler(object sender, ITChartEvents_OnMouseMoveEvent e);

    public class AxTChart : ZedGraphControl
    {
        public new event ITChartEvents_OnMouseMoveEventHandler OnMouseMove;

        public AxTChart()
        {
            GraphPane.Title.IsVisible = false;
            GraphPane.Legend.IsVisible = false;
            AddSeries(TeeChart.ESeriesClass.scLine);
            MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (OnMouseMove != null)
                    OnMouseMove(this, new ITChartEvents_OnMouseMoveEvent(e.X, e.Y));
            };
        }

        // Every series is drawn as a line; the index of the new series is returned.
        public int AddSeries(TeeChart.ESeriesClass seriesClass)
        {
            GraphPane.AddCurve("", new PointPairList(), Color.Black, SymbolType.None);
            return GraphPane.CurveList.Count - 1;
        }

        public Series Series(int index)
        {
            return new Series(this, GraphPane.CurveList[index]);
        }
    }

    public class Series
    {
        private AxTChart chart;
        private CurveItem curve;

        public Series(AxTChart chart, CurveItem curve)
        {
            this.chart = chart;
            this.curve = curve;
        }

        public void Clear()
        {
            curve.Clear();
            Redraw();
        }

        // color is an OLE colour, as TeeChart takes it.
        public int AddXY(double x, double y, string label, int color)
        {
            curve.Color = ColorTranslator.FromOle(color);
            curve.AddPoint(new PointPair(x, y, label));
            Redraw();
            return curve.Points.Count - 1;
        }

        private void Redraw()
        {
            chart.AxisChange();
            chart.Invalidate();
        }
    }
}
