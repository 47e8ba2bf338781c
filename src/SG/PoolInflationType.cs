/*
 * Two pool inflation choices: INCREMENT is 0 and DOUBLE is 1.
 */
namespace SG
{
    public enum PoolInflationType
    {
        INCREMENT,
        DOUBLE,
    }
}
