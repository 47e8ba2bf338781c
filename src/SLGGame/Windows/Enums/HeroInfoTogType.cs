/*
 * Hero info tabs; Rune is the zero default tab value.
 */
namespace SLGGame
{
    public enum HeroInfoTogType
    {
        Rune,
        Skill,
        UpgradeStar,
        Equipment,
        Artifact,
        Fate,
    }
}
