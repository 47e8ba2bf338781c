/// <summary>
/// Declares NONE, ADD, REMOVE and UPDATE; NONE is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXActorChgType
{
    NONE,
    ADD,
    REMOVE,
    UPDATE,
}
