namespace RENNOTIA
{
    public enum PoolInflationType
    {
        INCREMENT,
        DOUBLE,
    }
}
