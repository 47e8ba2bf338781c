/// <summary>
/// Declares NONE, ADD, SUB, MUL, DIV as 0 to 4; NONE is the default.
/// </summary>
public enum BRIDAVEXVariableCalType
{
    NONE,
    ADD,
    SUB,
    MUL,
    DIV,
}
