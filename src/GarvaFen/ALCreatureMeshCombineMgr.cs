/*
 * Batches creatures whose attachments changed and, one frame later, enables or disables every
 * renderer of each mesh attachment to match that attachment's active flag. The first add of a
 * batch schedules a single next-frame task through ALMonoTaskMgr, and later adds join the same
 * batch.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 生物网格合并管理器
    /// 附加网格的显示变化后，生物在下一帧统一重新合并网格
    /// </summary>
    public class ALCreatureMeshCombineMgr
    {
        private static ALCreatureMeshCombineMgr _g_instance = new ALCreatureMeshCombineMgr();

        public static ALCreatureMeshCombineMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALCreatureMeshCombineMgr();
                }
                return _g_instance;
            }
        }

        private List<ALCreatureAdditionObjMgr> _m_lNeedCombineMgrList;

        protected ALCreatureMeshCombineMgr()
        {
            _m_lNeedCombineMgrList = new List<ALCreatureAdditionObjMgr>();
        }

        /// <summary>
        /// 加入需要重新合并网格的生物，同一帧内多次加入只合并一次
        /// </summary>
        public void addNeedCombineMgr(ALCreatureAdditionObjMgr _mgr)
        {
            if (null == _mgr || _m_lNeedCombineMgrList.Contains(_mgr))
                return;

            // Only the add that finds the list empty schedules a task. Example: three managers
            // added in frame 10 give one task that handles all three in frame 11.
            if (_m_lNeedCombineMgrList.Count <= 0)
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(_dealCombine));
            _m_lNeedCombineMgrList.Add(_mgr);
        }

        private void _dealCombine()
        {
            List<ALCreatureAdditionObjMgr> _t_list = _m_lNeedCombineMgrList;
            // Swapping before the loop empties the batch, so a manager added while this runs finds
            // an empty list and schedules a fresh task.
            _m_lNeedCombineMgrList = new List<ALCreatureAdditionObjMgr>();
            for (int i = 0; i < _t_list.Count; i++)
            {
                // Only the skinned renderers of the parts that are active now take part; hidden
                // parts keep their renderers switched off.
                List<ALCreatureChildAdditionObj> _t_objList = _t_list[i].childAdditionObjList;
                for (int j = 0; j < _t_objList.Count; j++)
                {
                    ALCreatureChildAdditionMeshObj _t_meshObj = _t_objList[j] as ALCreatureChildAdditionMeshObj;
                    if (null == _t_meshObj)
                        continue;
                    // The active flag is read once and applied to every renderer of the
                    // attachment. Null entries in renderList are skipped.
                    bool _t_active = _t_meshObj.active;
                    for (int k = 0; k < _t_meshObj.renderList.Count; k++)
                    {
                        if (null != _t_meshObj.renderList[k])
                            _t_meshObj.renderList[k].enabled = _t_active;
                    }
                }
            }
        }
    }
}
