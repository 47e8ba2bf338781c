/*
 * Tabs shown without a guild; JoinGuild is the zero default.
 */
namespace SLGGame
{
    public enum NoneGuildTogType
    {
        JoinGuild,
        CreateGuild,
        Invitation,
        Application,
    }
}
