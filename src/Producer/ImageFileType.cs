/*
 * Declares four image file format values, numbered 0 to 3 in declaration order.
 */
namespace Producer
{
    public enum ImageFileType
    {
        JpegImage,
        BmpImage,
        PcxImage,
        TgaImage
    }
}
