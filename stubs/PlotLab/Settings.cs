// Stand-in for the plot components' setting objects, as the calibration program's main window
// sets them up. Those that the Scope stand-in draws with are read in Scope.cs; the rest have no
// visible role here and are plain properties.
using System.Drawing;
using System.Windows.Forms;
using OpenWire.Proxy;
using Vcl;

namespace Ixvotix.PlotLab
{
    public class DisplayOptionalValue
    {
        public bool Enabled { get; set; }
        public double Value { get; set; }
    }

    public class DisplayValueRange
    {
        public DisplayOptionalValue High { get; set; } = new DisplayOptionalValue();
        public DisplayOptionalValue Low { get; set; } = new DisplayOptionalValue();
    }

    public class BasicAxisValue
    {
        public double Value { get; set; }
    }

    /// <summary>An axis end: Value is the shown limit.</summary>
    public class AxisValue : BasicAxisValue
    {
        public double DataValue { get; set; }
        public DisplayValueRange Range { get; set; } = new DisplayValueRange();
        public BasicAxisValue Tick { get; set; } = new BasicAxisValue();
    }

    public class MaxAxisValue : AxisValue
    {
        public bool AutoScale { get; set; }
    }

    public class TicksStart
    {
        public double StartFrom { get; set; }
    }

    public class MajorTicks
    {
        public TicksStart StartFrom { get; set; } = new TicksStart();
        public double Step { get; set; }
    }

    public class MinorTicks
    {
    }

    /// <summary>Precision: the most decimals that a tick label shows.</summary>
    public class AxisFormat
    {
        public int Precision { get; set; } = 3;
    }

    public class DisplayViewBackground
    {
        public Color Color { get; set; } = Color.White;
    }

    public class DisplayViewSize
    {
        public uint Size { get; set; }
    }

    public class DisplayGridLineSettings
    {
        public VclPen Pen { get; set; } = new VclPen();
    }

    public class DisplayGridDirectionalLinesSettings
    {
        public DisplayGridLineSettings Lines { get; set; } = new DisplayGridLineSettings();
        public DisplayGridLineSettings ZeroLine { get; set; } = new DisplayGridLineSettings();
    }

    public class DisplayLabel
    {
        public VclFont Font { get; set; }
    }

    public class DisplayTitleLabel : DisplayLabel
    {
        public string Text { get; set; }
    }

    public class DisplayTitle : DisplayTitleLabel
    {
        public DisplayViewBackground Background { get; set; } = new DisplayViewBackground();
        public VclBinaryData InternalData { get; set; }
        public DisplayViewSize ViewSize { get; set; } = new DisplayViewSize();
    }

    public class DisplayItemHighlighting
    {
        public Color Color { get; set; }
    }

    public class ChannelItemHighlighting : DisplayItemHighlighting
    {
    }

    public class ChannelMouseHitPoint : DisplayItemHighlighting
    {
        public Ixvotix.SignalLab.OptionalLabel PointLabel { get; set; }
    }

    public class DataDisplayHighlighting
    {
        public ChannelItemHighlighting ChannelLinks { get; set; }
        public ChannelItemHighlighting Channels { get; set; }
        public DisplayItemHighlighting CursorLinks { get; set; }
        public DisplayItemHighlighting Cursors { get; set; }
        public DisplayItemHighlighting Ellipses { get; set; }
        public DisplayItemHighlighting Labels { get; set; }
        public DisplayItemHighlighting Markers { get; set; }
        public ChannelMouseHitPoint MouseHitPoint { get; set; }
        public DisplayItemHighlighting Zones { get; set; }
    }

    public class ViewButtonSettings
    {
        public Cursor Cursor { get; set; }
        public Color MouseDownBorderColor { get; set; }
        public Color MouseDownColor { get; set; }
        public Color MouseOverBorderColor { get; set; }
        public Color MouseOverColor { get; set; }
    }

    public class LegendViewButtonSettings : ViewButtonSettings
    {
        public Color BorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color GlyphColor { get; set; }
    }

    public class LegendGroup
    {
        public DisplayLabel Caption { get; set; }
        public Cursor Cursor { get; set; }
    }

    public class ScopeLegendView
    {
        public DisplayViewBackground Background { get; set; }
        public LegendViewButtonSettings Buttons { get; set; }
        public LegendGroup ChannelLinks { get; set; }
        public LegendGroup Channels { get; set; }
        public LegendGroup CursorLinks { get; set; }
        public LegendGroup Cursors { get; set; }
        public LegendGroup Ellipses { get; set; }
        public VclFont Font { get; set; }
        public VclBinaryData InternalData { get; set; }
        public LegendGroup Labels { get; set; }
        public LegendGroup MarkerGroups { get; set; }
        public DisplayViewSize ViewSize { get; set; }
        public bool Visible { get; set; }
        public LegendGroup Zones { get; set; }
    }

    public class DisplayToolBarButton
    {
    }

    public class DisplayToolBarButtons
    {
        public DisplayToolBarButton Copy { get; set; }
        public DisplayToolBarButton Hold { get; set; }
        public DisplayToolBarButton Print { get; set; }
        public DisplayToolBarButton Save { get; set; }
        public DisplayToolBarButton Setup { get; set; }
        public DisplayToolBarButton XYZoomOn { get; set; }
        public DisplayToolBarButton ZoomIn { get; set; }
        public DisplayToolBarButton ZoomMode { get; set; }
        public DisplayToolBarButton ZoomNext { get; set; }
        public DisplayToolBarButton ZoomOff { get; set; }
        public DisplayToolBarButton ZoomOut { get; set; }
        public DisplayToolBarButton ZoomPrevious { get; set; }
    }

    public class AxisToolBarButtons
    {
        public DisplayToolBarButton ZoomIn { get; set; }
        public DisplayToolBarButton ZoomOff { get; set; }
        public DisplayToolBarButton ZoomOneDir { get; set; }
        public DisplayToolBarButton ZoomOut { get; set; }
    }

    public class ToolBarPosition
    {
        public VclBinaryData InternalData { get; set; }
    }

    /// <summary>The colours and cursor that both kinds of tool bar share.</summary>
    public class BasicToolBar
    {
        public Color BorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public Cursor Cursor { get; set; }
        public Color DisabledColor { get; set; }
        public Color GlyphColor { get; set; }
        public Color MouseDownBorderColor { get; set; }
        public Color MouseDownButtonColor { get; set; }
        public Color MouseOverBorderColor { get; set; }
        public Color MouseOverButtonColor { get; set; }
    }

    public class AxisToolBar : BasicToolBar
    {
        public AxisToolBarButtons Buttons { get; set; }
    }

    public class DisplayToolBar : BasicToolBar
    {
        public DisplayToolBarButtons Buttons { get; set; }
        public ToolBarPosition Position { get; set; }
    }

    public class DisplayTrails
    {
        public Color Color { get; set; }
        public VclFont Font { get; set; }
    }

    public class DisplayZoom
    {
        public bool HoldOnZoom { get; set; }
        public Color SelectionColor { get; set; }
    }

    public class DisplayAxisZoom
    {
        public DisplayValueRange Range { get; set; }
    }

    public class DisplayAxisCursorSettings
    {
    }

    public class ScopeDataView
    {
        public DisplayViewBackground Background { get; set; } = new DisplayViewBackground();
        public DisplayGridLineSettings Border { get; set; } = new DisplayGridLineSettings();
    }

    public class ScopePoints
    {
        public VclBrush Brush { get; set; }
        public VclPen Pen { get; set; }
        public uint Size { get; set; }
    }

    public class ScopeAutoScalingSpace
    {
        public uint Space { get; set; }
        public uint Threshold { get; set; }
    }

    /// <summary>Enabled: the Y axis spans the channels' data instead of Min.Value..Max.Value.</summary>
    public class ScopeAutoScaling
    {
        public bool Enabled { get; set; }
        public uint MaxHistory { get; set; }
        public ScopeAutoScalingSpace SpaceAbove { get; set; }
        public ScopeAutoScalingSpace SpaceBelow { get; set; }
    }

    public class ScopeMaxSample
    {
        public bool Autosize { get; set; }
        public uint Value { get; set; }
    }

    public class ScopeXAxisUnitScale
    {
    }

    /// <summary>What both axes share: the limits, the label and the fonts drawn.</summary>
    public class ScopeAxis
    {
        public DisplayTitleLabel AxisLabel { get; set; } = new DisplayTitleLabel();
        public DisplayViewBackground Background { get; set; }
        public ViewButtonSettings Button { get; set; }
        public Color Color { get; set; } = Color.Black;
        public DisplayAxisCursorSettings CursorSettings { get; set; }
        public DisplayGridDirectionalLinesSettings DataView { get; set; }
        public VclFont Font { get; set; }
        public AxisFormat Format { get; set; } = new AxisFormat();
        public VclBinaryData InternalData { get; set; }
        public MajorTicks MajorTicks { get; set; }
        public MaxAxisValue Max { get; set; } = new MaxAxisValue { Value = 1 };
        public AxisValue Min { get; set; } = new AxisValue();
        public MinorTicks MinorTicks { get; set; }
        public AxisToolBar ToolBar { get; set; }
        public Color TrackColor { get; set; }
        public DisplayViewSize ViewSize { get; set; }
        public StatePin ZoomPin { get; set; }
        public DisplayAxisZoom Zooming { get; set; }
    }

    public class ScopeXAxis : ScopeAxis
    {
        public ScopeMaxSample MaxSample { get; set; }
        public ScopeXAxisUnitScale UnitScale { get; set; }
    }

    public class ScopeYAxis : ScopeAxis
    {
        public ScopeAutoScaling AutoScaling { get; set; } = new ScopeAutoScaling();
    }
}
