namespace SLGGame
{
    public enum AcceleratedConstruction
    {
        Building,
        Science,
        Apparatus,
        Skill,
    }
}
