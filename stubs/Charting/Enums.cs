// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn. Column is what a new series starts with.</summary>
    public enum SeriesChartType
    {
        Column,
        Point,
        Line,
        Bubble
    }

    /// <summary>Marker drawn at each point. None lets the chart type decide (Point and Bubble draw circles).</summary>
    public enum MarkerStyle
    {
        None,
        Circle
    }

    public enum Docking
    {
        Right,
        Bottom
    }

    /// <summary>Kept only: a legend's layout follows its docking side.</summary>
    public enum LegendStyle
    {
        Table,
        Row
    }

    /// <summary>Kept only: a legend's layout follows its docking side.</summary>
    public enum LegendTableStyle
    {
        Auto,
        Wide
    }

    /// <summary>Kind of the x values. With String the points are placed by their order (1, 2, 3, ...).</summary>
    public enum ChartValueType
    {
        Auto,
        String
    }

    public enum ChartColorPalette
    {
        None,
        Excel
    }

    public enum ChartDashStyle
    {
        NotSet,
        Solid
    }

    public enum AntiAliasingStyles
    {
        None,
        All
    }
}
