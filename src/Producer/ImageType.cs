/*
 * Lists three picture kinds with implicit values 0, 1 and 2.
 */
namespace Producer
{
    public enum ImageType
    {
        NormalPicture,
        StereoPicture,
        AutoStereoPicture
    }
}
