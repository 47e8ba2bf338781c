/*
 * Special mail kinds; GuildGroup is the only member, zero.
 */
namespace SLGGame
{
    public enum MailSpecType
    {
        GuildGroup,
    }
}
