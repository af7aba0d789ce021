/*
 * Three tiling modes; the default zero value is SingleTiling.
 */
namespace Producer
{
    public enum VideoTilingMode
    {
        SingleTiling,
        MatrixTiling,
        AutoTiling
    }
}
