namespace SLGGame
{
    public enum RadarSortType
    {
        Native,
        Inverted,
    }
}
