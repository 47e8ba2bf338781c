namespace SLGGame
{
    /// <summary>
    /// What an actor is doing; the battle logic sets it and the actor's view plays the matching
    /// animation.
    /// </summary>
    public enum ESLGActorState
    {
        IDLE,
        BIRTH,
        MOVE,
        RUN,
        ATTACK,
        SKILL,
        CONTROL,
        DEATH,
        VICTORY,
    }
}
