// Stand-in for the Visifire charting library (namespaces Visifire.Charts and Visifire.Commons) that
// the chart views of Quavitor.Main use. It holds only the members those views call and keeps what they
// set; the chart draws nothing.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Visifire.Commons;

namespace Visifire.Commons
{
    /// <summary>Base of the chart parts: a plain object that keeps its settings.</summary>
    public abstract class ObservableObject
    {
    }
}

namespace Visifire.Charts
{
    public enum RenderAs
    {
        Column,
        Line,
        Pie,
        Radar,
        StackedArea,
        Spline,
        StepLine,
    }

    /// <summary>The chart control: keeps its settings, axes, titles and series; draws nothing.</summary>
    public class Chart : Control
    {
        public bool AnimationEnabled { get; set; }
        public bool AnimatedUpdate { get; set; }
        public bool IndicatorEnabled { get; set; }
        public bool ToolBarEnabled { get; set; }
        public bool ZoomingEnabled { get; set; }
        public bool ScrollingEnabled { get; set; }
        public string Theme { get; set; }
        public bool View3D { get; set; }
        public Collection<Axis> AxesX { get; } = new Collection<Axis>();
        public Collection<Axis> AxesY { get; } = new Collection<Axis>();
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public Collection<DataSeries> Series { get; } = new Collection<DataSeries>();
    }

    public class Title : ObservableObject
    {
        public string Text { get; set; }
    }

    public class Axis : ObservableObject
    {
        public string Title { get; set; }
        public double ScrollBarOffset { get; set; }
        public AxisLabels AxisLabels { get; set; }
    }

    public class AxisLabels : ObservableObject
    {
        public double Angle { get; set; }
    }

    public class DataSeries : ObservableObject
    {
        public RenderAs RenderAs { get; set; }
        public bool LabelEnabled { get; set; }
        public double MarkerSize { get; set; }
        public double LineThickness { get; set; }
        public IEnumerable DataSource { get; set; }
        public Collection<DataPoint> DataPoints { get; } = new Collection<DataPoint>();
        public Collection<DataMapping> DataMappings { get; } = new Collection<DataMapping>();
    }

    public class DataPoint : ObservableObject
    {
        public string AxisXLabel { get; set; }
        public double YValue { get; set; }
        public string LabelText { get; set; }
    }

    /// <summary>Maps a member of a DataSource item (Path) to a data point member (MemberName).</summary>
    public class DataMapping : ObservableObject
    {
        public string MemberName { get; set; }
        public string Path { get; set; }
    }
}
