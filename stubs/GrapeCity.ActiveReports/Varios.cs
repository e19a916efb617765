// Stand-ins for small ActiveReports types: CornersRadius, and one type in each namespace that the code names
// only in `using` lines (GrapeCity.ActiveReports.Drawing, .Util), so those namespaces exist.
namespace GrapeCity.ActiveReports.Controls
{
    public struct CornersRadius
    {
        public CornersRadius(float defaultRadius) : this(defaultRadius, null, null, null, null) { }
        public CornersRadius(float defaultRadius, float? topLeft, float? topRight, float? bottomLeft, float? bottomRight)
        {
            Default = defaultRadius; TopLeft = topLeft; TopRight = topRight; BottomLeft = bottomLeft; BottomRight = bottomRight;
        }
        public float Default { get; }
        public float? TopLeft { get; }
        public float? TopRight { get; }
        public float? BottomLeft { get; }
        public float? BottomRight { get; }
    }
}

namespace GrapeCity.ActiveReports.Drawing
{
    /// <summary>Only makes the namespace exist.</summary>
    public static class EspacioDrawing { }
}

namespace GrapeCity.ActiveReports.Util
{
    /// <summary>Only makes the namespace exist.</summary>
    public static class EspacioUtil { }
}
