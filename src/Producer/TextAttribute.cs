/*
 * Defines nine text placement values, top row to bottom, then three text visibility modes.
 */
namespace Producer
{
    public enum TextPosition
    {
        LeftTop,
        Top,
        RightTop,
        Left,
        Center,
        Right,
        LeftBottom,
        Bottom,
        RightBottom
    }

    public enum TextVisualizationType
    {
        NoVisible,
        AlwaysVisible,
        ShowAtIntervals
    }
}
