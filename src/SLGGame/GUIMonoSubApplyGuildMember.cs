/*
 * Holds a member-application panel: the apply grid, accept-all and reject-all buttons, and a
 * goNoAppleMember object.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubApplyGuildMember,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubApplyGuildMember : _AALBasicUIWndMono
    {
        public GUIMonoGuildApplyMemberGrid monoMemberApplyGrid;

        public GameObject btnAcceptAll;

        public GameObject btnRejectAll;

        /// <summary>
        /// Nothing here toggles this object against the grid.
        /// </summary>
        public GameObject goNoAppleMember;
    }
}
