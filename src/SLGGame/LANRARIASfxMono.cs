namespace SLGGame
{
    /// <summary>
    /// The effect mono under its other name (as LANRARIASingleton / WCGSingleton): a
    /// LANRARIASfxMono is a WCGSfxMono, its children, animators and trails reset the same way.
    /// </summary>
    public class LANRARIASfxMono : WCGSfxMono
    {
    }
}
