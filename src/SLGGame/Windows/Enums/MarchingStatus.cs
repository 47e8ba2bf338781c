/*
 * March states; None is zero, then moving, returning, collecting, garrisoning, defending and
 * visiting.
 */
namespace SLGGame
{
    public enum MarchingStatus
    {
        None,
        Marching,
        BackCity,
        ArrivedHome,
        Collection,
        Garrison,
        DefendCity,
        DefendFriend,
        Visiting,
    }
}
