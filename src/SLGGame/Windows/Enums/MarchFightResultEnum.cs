namespace SLGGame
{
    public enum MarchFightResultEnum
    {
        Fail,
    }
}
