/*
 * Reward box states in order: waiting, claimable, unlocked.
 */
namespace SLGGame
{
    public enum RewardBoxState
    {
        WAIT_REACH,
        WAIT_CLAIM,
        UNLOCK,
    }
}
