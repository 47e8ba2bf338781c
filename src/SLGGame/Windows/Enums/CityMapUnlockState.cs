namespace SLGGame
{
    public enum CityMapUnlockState
    {
        None,
        Fog,
        Boss,
        Unlock,
    }
}
