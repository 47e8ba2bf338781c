namespace SLGBattle
{
    /// <summary>
    /// FloatUtil's tolerant comparison, called on the value itself (progress.Equal(0.5f)).
    /// </summary>
    public static class FloatExtension
    {
        public static bool Equal(this float _a, float _b)
        {
            return FloatUtil.Equal(_a, _b);
        }
    }
}
