using System;

namespace SLGGame
{
    /// <summary>
    /// 标记界面对象上由代码设置文本的控件，不做自动的多语言翻译
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TransManuallyAttribute : Attribute
    {
    }
}
