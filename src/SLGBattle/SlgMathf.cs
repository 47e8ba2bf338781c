namespace SLGBattle
{
    /// <summary>
    /// Plain float and int helpers for battle code that must not depend on the engine's Mathf.
    /// </summary>
    public static class SlgMathf
    {
        public static float Abs(float _value)
        {
            return _value < 0f ? -_value : _value;
        }

        public static int Max(int _a, int _b)
        {
            return _a > _b ? _a : _b;
        }
    }

    /// <summary>
    /// A float 3D point (x across, y up, z along the battle ground).
    /// </summary>
    public struct SlgVector3
    {
        public float x;
        public float y;
        public float z;

        public SlgVector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }
    }

    /// <summary>
    /// A float 2D point on the battle ground (x across, y along).
    /// </summary>
    public struct SLGVector2
    {
        public float x;
        public float y;
    }
}
