/*
 * Enumerates four project output kinds; Snapshot is zero, so it is the default.
 */
namespace Producer
{
    public enum ProjectType
    {
        Snapshot,   
        Video,      
        Frames,     
        Executable    
    }
}
