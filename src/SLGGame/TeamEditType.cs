/*
 * Team edit modes as int: None 0, Hero 1, Ordnance 2.
 */
namespace SLGGame
{
    public enum TeamEditType
    {
        None = 0,
        Hero = 1,
        Ordnance = 2
    }
}
