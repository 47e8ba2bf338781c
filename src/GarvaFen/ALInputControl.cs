/*
 * Holds only a key-down callback type that takes a key and returns a flag.
 */
namespace GarvaFen
{
    /// <summary>
    /// 按键输入控制
    /// </summary>
    public abstract class ALInputControl
    {
        public delegate bool KeyDownEvent(UnityEngine.KeyCode _key);
    }
}
