/*
 * Two video modes; StandardVideo is zero, so it is the default.
 */
namespace Producer
{
    public enum VideoMode
    {
        StandardVideo,
        TilingVideo
    }
}
