/*
 * Mail main tabs; System is the zero default tab value.
 */
namespace SLGGame
{
    public enum MailMainType
    {
        System,
        WarReport,
        Letter,
        Collect,
    }
}
