namespace SLGGame
{
    /// <summary>
    /// 资源通用定义: 模型与特效使用的渲染层(工程的层设置)
    /// </summary>
    public static partial class WCGResCommon
    {
        /// <summary>
        /// 不参与渲染与点击的层(隐藏模型时使用)
        /// </summary>
        public const int WCG_C_LAYER_IGNORE = 2;
        /// <summary>
        /// 单位(模型与特效)
        /// </summary>
        public const int WCG_C_LAYER_UNIT = 8;
        /// <summary>
        /// 单位阴影
        /// </summary>
        public const int WCG_C_LAYER_UNIT_SHADOW = 9;
        /// <summary>
        /// 单位点击碰撞
        /// </summary>
        public const int WCG_C_LAYER_TRIGGER = 10;
    }
}
