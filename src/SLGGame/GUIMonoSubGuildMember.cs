/*
 * Holds a member panel: the member grid, toggles and objects for basic and more-info views, a list
 * of sort tabs and a member-count text.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildMember,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildMember : _AALBasicUIWndMono
    {
        public GUIMonoGuildInternalMemberGrid monoMemberGrid;

        public Toggle togBasicInfo;

        public Toggle togMoreInfo;

        public GameObject goBasicInfo;

        public GameObject goMoreInfo;

        /// <summary>
        /// The number of sort tabs equals this list's length.
        /// </summary>
        public List<GUIMonoSubMemberSortTab> monoTabList;

        public Text txtMemberNum;
    }
}
