/*
 * Builds a read-only record from one Tutorial table row. The static read copies the id, the
 * disable flag and the next-tutorial id. It hands the condition, window-info and end-node strings
 * to their own parsers, and the properties only expose the results.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 一个非战斗教程(教程表Tutorial的一行):
    /// 触发条件组, 教程窗口资源(资源路径:窗口对象名), 记为完成的节点(到达该步骤即完成, 没有配置时为教程结束),
    /// 以及结束后紧接着开始的教程(EndId, 0为没有)
    /// </summary>
    public class WCGOutCombatTutorialRef
    {
        private long _m_lId;
        private bool _m_bDisable;
        private WCGTutorialConditionGroupObj _m_cgConditionGroup;
        private WCGBattleTutorialLevelInfo _m_tiTutorialInfo;
        private WCGTutorialNodeID _m_niEndNodeId;
        private long _m_lNextTutorialId;

        public long id { get { return _m_lId; } }
        public bool isDisable { get { return _m_bDisable; } }
        public WCGTutorialConditionGroupObj conditionGroup { get { return _m_cgConditionGroup; } }
        public WCGBattleTutorialLevelInfo tutorialInfo { get { return _m_tiTutorialInfo; } }
        public WCGTutorialNodeID endNodeId { get { return _m_niEndNodeId; } }
        public long nextTutorialId { get { return _m_lNextTutorialId; } }

        public static WCGOutCombatTutorialRef read(Tutorial _row)
        {
            WCGOutCombatTutorialRef _t_ref = new WCGOutCombatTutorialRef();
            _t_ref._m_lId = _row.Id;
            // Any non-zero IsDisenable value marks the tutorial disabled, not just 1.
            _t_ref._m_bDisable = _row.IsDisenable != 0;
            _t_ref._m_cgConditionGroup = WCGTutorialConditionGroupObj.readConditionGroup(_row.ConditionGroupObj);
            // An empty TutorialInfo leaves tutorialInfo null without calling readInfo; otherwise
            // readInfo also gets a label built from the row id, such as "Tutorial 12".
            _t_ref._m_tiTutorialInfo = string.IsNullOrEmpty(_row.TutorialInfo) ? null
                : WCGBattleTutorialLevelInfo.readInfo(_row.TutorialInfo, "Tutorial " + _row.Id);
            // readNodeID gives null for an empty EndNodeId and step 0 when only the tutorial id is
            // written.
            _t_ref._m_niEndNodeId = WCGTutorialNodeID.readNodeID(_row.EndNodeId);
            _t_ref._m_lNextTutorialId = _row.EndId;
            return _t_ref;
        }
    }
}
