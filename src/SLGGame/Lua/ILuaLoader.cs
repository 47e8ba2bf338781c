namespace SLGGame.Lua
{
    /// <summary> 对lua代码进行加载的工具类，与其他游戏无关的独立功能。可以通用于任何游戏 </summary>
    public interface ILuaLoader
    {
        /// <summary>读取指定路径的 lua 文件到内存中</summary>
        /// <param name="filePath">目标文件的路径</param>
        /// <returns>文件路径对应的 lua 文件的内容的二进制表示</returns>
        byte[] Load(ref string filePath);

        /// <summary>是否已经加载完成</summary>
        bool Done { get; }

        /// <summary>如果发生了错误，返回错误信息，如果没有错误发生，返回 null</summary>
        string Error { get; }

        /// <summary>开始初始化（主要是加载所有的代码）</summary>
        void Init();
    }
}
