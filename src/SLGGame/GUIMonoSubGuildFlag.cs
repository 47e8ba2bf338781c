/*
 * Holds the three images that make up a flag. GUIMonoGuildListItem, GUIMonoSubGuildCreate and
 * GUIMonoSubGuildInfo each reuse it as monoFlag.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildFlag,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildFlag : _AALBasicUIWndMono
    {
        public Image imgBg;

        public Image imgColor;

        public Image imgIcon;
    }
}
