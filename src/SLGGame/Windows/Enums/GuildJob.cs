/*
 * Guild ranks valued 1 to 5; zero matches no member.
 */
namespace SLGGame
{
    public enum GuildJob
    {
        President = 1,
        VicePresident = 2,
        Guardian = 3,
        Elite = 4,
        Member = 5,
    }
}
