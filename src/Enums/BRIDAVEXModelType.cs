/// <summary>
/// Declares NONE, MODEL_2D, MODEL_3D as 0 to 2; NONE is the default.
/// </summary>
public enum BRIDAVEXModelType
{
    NONE,
    MODEL_2D,
    MODEL_3D,
}
