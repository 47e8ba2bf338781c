namespace SLGGame
{
    public enum CheckNameResEnum
    {
        Sussess,
        NameLengthShort,
        NameLengthLong,
        NameWrongFormat,
        NameSensitive,
    }
}
