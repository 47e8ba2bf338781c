/// <summary>
/// Declares ADD_PRODUCE, DEL_PRODUCE, CREATE_UNIT; ADD_PRODUCE is zero and the default.
/// </summary>
public enum BRIDAVEXHandleType
{
    ADD_PRODUCE,
    DEL_PRODUCE,
    CREATE_UNIT,
}
