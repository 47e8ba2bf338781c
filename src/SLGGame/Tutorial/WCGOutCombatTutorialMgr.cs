/*
 * Builds, on first use, a list of tutorial nodes from TutorialTable sorted by ID, with at most one
 * follow-up edge per node. Completion is stored as a contiguous progress ID plus a set of
 * completed IDs beyond it, and the set folds into progress whenever the completed IDs become
 * contiguous. Trigger conditions are evaluated recursively through condition handlers that are
 * found by reflection and indexed by condition type. Only one tutorial runs at a time.
 * _startTutorial posts TRIGGER_TUTORIAL, and onTutorialEnd marks the tutorial done and then chains
 * to a follow-up or asks TutorialMgr to trigger again.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 非战斗教程: 教程表中的教程按表中顺序组成教程图, 记录各教程是否完成
    /// 教程未完成, 未关闭且触发条件组满足时可被触发; 同时只进行一个教程
    /// 教程结束(或到达其完成节点)时记为完成, 结束后若配置了后续教程(EndId)则紧接着开始后续教程
    /// 服务器保存的进度为按表中顺序连续完成的最后一个教程ID
    /// </summary>
    public class WCGOutCombatTutorialMgr : Singleton<WCGOutCombatTutorialMgr>
    {
        /// <summary>
        /// 教程图中的一个教程
        /// </summary>
        public class TutoriaNode
        {
            public WCGOutCombatTutorialRef tutorialRef;
            /// <summary>
            /// _loadNodes adds at most one edge to this list, taken from the tutorial's
            /// nextTutorialId.
            /// </summary>
            public List<TutoriaEdge> edgeList = new List<TutoriaEdge>();
        }

        /// <summary>
        /// 教程结束后紧接着开始的后续教程
        /// </summary>
        public class TutoriaEdge
        {
            public TutoriaNode fromNode;
            public TutoriaNode toNode;
        }

        /// <summary>
        /// Indexed by the integer value of SLGTutorialConditionType. A slot with no registered
        /// handler stays null.
        /// </summary>
        private _AWCGBasicTutorialConditionDealer[] _m_arrConditionDealer;
        private List<TutoriaNode> _m_lNodeList;
        private Dictionary<long, TutoriaNode> _m_dNodeDic;
        /// <summary>
        /// This becomes true only after the graph has been built from a loaded table.
        /// </summary>
        private bool _m_bNodesLoaded;

        private long _m_lProgress;
        /// <summary>
        /// This set holds completed IDs that are above _m_lProgress. setTutorialDone moves IDs out
        /// of it as they join the contiguous run.
        /// </summary>
        private HashSet<long> _m_hsDoneSet = new HashSet<long>();
        private WCGOutCombatTutorialRef _m_rCurTutorial;

        public WCGOutCombatTutorialMgr()
        {
            // 条件处理器按类型注册, 程序集中每个条件处理器一个实例
            _m_arrConditionDealer = new _AWCGBasicTutorialConditionDealer[Enum.GetValues(typeof(SLGTutorialConditionType)).Length];
            Type _t_dealerType = typeof(_AWCGBasicTutorialConditionDealer);
            foreach (Type _t_type in _t_dealerType.Assembly.GetTypes())
            {
                // Abstract types, types that are not handlers and types without a public
                // parameterless constructor are skipped. If two handlers declare the same type,
                // the one enumerated later overwrites the earlier one.
                if (_t_type.IsAbstract || !_t_type.IsSubclassOf(_t_dealerType) || null == _t_type.GetConstructor(Type.EmptyTypes))
                    continue;
                _AWCGBasicTutorialConditionDealer _t_dealer = (_AWCGBasicTutorialConditionDealer)Activator.CreateInstance(_t_type);
                _m_arrConditionDealer[(int)_t_dealer.conditionType] = _t_dealer;
            }
        }

        /// <summary>
        /// 进行中的教程, 没有时为null
        /// </summary>
        public WCGOutCombatTutorialRef curTutorialRef { get { return _m_rCurTutorial; } }

        /// <summary>
        /// 按表中顺序连续完成的最后一个教程ID
        /// </summary>
        public long progress { get { return _m_lProgress; } }

        public List<TutoriaNode> nodeList
        {
            get
            {
                _loadNodes();
                return _m_lNodeList;
            }
        }

        public TutoriaNode getNode(long _tutorialId)
        {
            _loadNodes();
            TutoriaNode _t_node;
            // TryGetValue leaves the node null when the ID is not in the table.
            _m_dNodeDic.TryGetValue(_tutorialId, out _t_node);
            return _t_node;
        }

        public bool isTutorialDone(long _tutorialId)
        {
            // With progress 30 and the set {50}, tutorial 20 is done, tutorial 40 is not and
            // tutorial 50 is done.
            return _tutorialId <= _m_lProgress || _m_hsDoneSet.Contains(_tutorialId);
        }

        /// <summary>
        /// 设置服务器保存的进度: 表中ID不大于进度的教程为完成, 其余为未完成
        /// </summary>
        public void setProgress(long _progress)
        {
            _m_lProgress = _progress;
            _m_hsDoneSet.Clear();
        }

        /// <summary>
        /// 设置一个教程完成与否, 返回新的进度
        /// </summary>
        public long setTutorialDone(long _tutorialId, bool _isDone)
        {
            _loadNodes();
            if (_isDone)
            {
                _m_hsDoneSet.Add(_tutorialId);
            }
            else
            {
                // 进度回到该教程之前, 其后原已完成的教程仍为完成
                if (_tutorialId <= _m_lProgress)
                {
                    long _t_newProgress = 0;
                    for (int i = 0; i < _m_lNodeList.Count; i++)
                    {
                        long _t_id = _m_lNodeList[i].tutorialRef.id;
                        if (_t_id < _tutorialId)
                            _t_newProgress = Math.Max(_t_newProgress, _t_id);
                        else if (_t_id <= _m_lProgress)
                            _m_hsDoneSet.Add(_t_id);
                    }
                    _m_lProgress = _t_newProgress;
                }
                // The ID is removed even when it is above progress, which undoes an out-of-order
                // completion.
                _m_hsDoneSet.Remove(_tutorialId);
            }

            // 进度推进到连续完成的最后一个教程
            for (int i = 0; i < _m_lNodeList.Count; i++)
            {
                long _t_id = _m_lNodeList[i].tutorialRef.id;
                if (_t_id <= _m_lProgress)
                    continue;
                if (!_m_hsDoneSet.Contains(_t_id))
                    break;
                _m_lProgress = _t_id;
                _m_hsDoneSet.Remove(_t_id);
            }
            return _m_lProgress;
        }

        /// <summary>
        /// 所有教程完成, 返回新的进度
        /// </summary>
        public long setAllTutorialDone()
        {
            _loadNodes();
            for (int i = 0; i < _m_lNodeList.Count; i++)
                _m_lProgress = Math.Max(_m_lProgress, _m_lNodeList[i].tutorialRef.id);
            _m_hsDoneSet.Clear();
            return _m_lProgress;
        }

        #region 条件判定
        /// <summary>
        /// 没有条件时满足
        /// </summary>
        public bool isConditionEnable(WCGTutorialConditionGroupObj _group)
        {
            if (null == _group)
                return true;
            // A single group is judged by its own condition alone and ignores its child list.
            if (_group.isSingle)
                return isConditionEnable(_group.conditionObj.condition);
            return isJudgeEnable(_group.childConditionList, _group.judgeType);
        }

        /// <summary>
        /// OR: 任一项满足; AND: 全部满足
        /// </summary>
        public bool isJudgeEnable(List<WCGTutorialConditionGroupObj> _groupList, BRIDAVEXJudgeChar _judgeType)
        {
            // A null or empty list counts as satisfied for OR as well as for AND.
            if (null == _groupList || _groupList.Count == 0)
                return true;
            for (int i = 0; i < _groupList.Count; i++)
            {
                bool _t_enable = isConditionEnable(_groupList[i]);
                if (_judgeType == BRIDAVEXJudgeChar.OR && _t_enable)
                    return true;
                // Any judge type other than OR is treated as AND and fails on the first unmet
                // child.
                if (_judgeType != BRIDAVEXJudgeChar.OR && !_t_enable)
                    return false;
            }
            // At the end of the loop, OR had no match and so fails, while AND had no failure and
            // so passes.
            return _judgeType != BRIDAVEXJudgeChar.OR;
        }

        /// <summary>
        /// 判定出错或没有处理器的条件为不满足
        /// </summary>
        public bool isConditionEnable(_AWCGBasicTutorialCondition _condition)
        {
            if (null == _condition || _condition.conditionType == SLGTutorialConditionType.FALSE)
                return false;
            _AWCGBasicTutorialConditionDealer _t_dealer = _m_arrConditionDealer[(int)_condition.conditionType];
            if (null == _t_dealer)
            {
                Debug.LogError("教程条件处理器没有注册: " + _condition.conditionType);
                return false;
            }
            // A handler exception is logged and counts as not met, so one bad condition does not
            // stop getTriggerTutorial from scanning the rest.
            try
            {
                return _t_dealer.isEnable(_condition);
            }
            catch (Exception _e)
            {
                Debug.LogError("教程条件判定错误: " + _condition.conditionType + " " + _e.Message);
                return false;
            }
        }
        #endregion

        #region 教程进行
        /// <summary>
        /// 按表中顺序第一个可触发的教程, 没有时为null
        /// </summary>
        public WCGOutCombatTutorialRef getTriggerTutorial()
        {
            _loadNodes();
            // Nodes are sorted by ID, so the lowest enabled, not-done tutorial whose conditions
            // hold wins.
            for (int i = 0; i < _m_lNodeList.Count; i++)
            {
                WCGOutCombatTutorialRef _t_ref = _m_lNodeList[i].tutorialRef;
                if (_t_ref.isDisable || isTutorialDone(_t_ref.id))
                    continue;
                if (isConditionEnable(_t_ref.conditionGroup))
                    return _t_ref;
            }
            return null;
        }

        /// <summary>
        /// 没有进行中的教程时开始第一个可触发的教程, 返回是否开始了教程
        /// </summary>
        public bool tryTriggerTutorial()
        {
            // Nothing new starts while a tutorial is in progress.
            if (null != _m_rCurTutorial)
                return false;
            WCGOutCombatTutorialRef _t_ref = getTriggerTutorial();
            if (null == _t_ref)
                return false;
            _startTutorial(_t_ref);
            return true;
        }

        /// <summary>
        /// 不判定条件, 结束进行中的教程并开始指定的教程
        /// </summary>
        public void forceTutorialStartWith(long _tutorialId)
        {
            TutoriaNode _t_node = getNode(_tutorialId);
            if (null == _t_node)
            {
                Debug.LogError("教程不存在: " + _tutorialId);
                return;
            }
            // The running tutorial is dropped without being marked done and without onTutorialEnd,
            // so none of its follow-ups start.
            _m_rCurTutorial = null;
            _startTutorial(_t_node.tutorialRef);
        }

        /// <summary>
        /// 进行中的教程进入了一个步骤; 到达完成节点时记为完成
        /// </summary>
        public void onStepEnter(int _stepIndex)
        {
            if (null == _m_rCurTutorial || null == _m_rCurTutorial.endNodeId)
                return;
            // The end node must point at this same tutorial and at the step just entered. The
            // check on done status stops a second upload.
            if (_m_rCurTutorial.endNodeId.tutorialId == _m_rCurTutorial.id && _m_rCurTutorial.endNodeId.stepIndex == _stepIndex
                && !isTutorialDone(_m_rCurTutorial.id))
            {
                Singleton<TutorialMgr>.instance.AddTutorialInfo(_m_rCurTutorial.id, true);
            }
        }

        /// <summary>
        /// 进行中的教程结束: 记为完成, 有后续教程时开始后续教程, 否则检查触发下一个教程
        /// </summary>
        public void onTutorialEnd()
        {
            WCGOutCombatTutorialRef _t_ref = _m_rCurTutorial;
            if (null == _t_ref)
                return;
            // Clearing the current tutorial first lets _startTutorial and ReqTriggerTutorial run
            // as if no tutorial were in progress.
            _m_rCurTutorial = null;
            if (!isTutorialDone(_t_ref.id))
                Singleton<TutorialMgr>.instance.AddTutorialInfo(_t_ref.id, true);

            TutoriaNode _t_node = getNode(_t_ref.id);
            for (int i = 0; null != _t_node && i < _t_node.edgeList.Count; i++)
            {
                WCGOutCombatTutorialRef _t_next = _t_node.edgeList[i].toNode.tutorialRef;
                // The first follow-up that is neither disabled nor already done is started, and
                // the method returns without a general trigger check.
                if (!_t_next.isDisable && !isTutorialDone(_t_next.id))
                {
                    _startTutorial(_t_next);
                    return;
                }
            }
            // If there is no usable follow-up, a normal trigger check runs. It does nothing while
            // the tutorial switch is off.
            Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
        }

        /// <summary>
        /// 放弃进行中的教程, 不记为完成
        /// </summary>
        public void quitCurTutorial()
        {
            _m_rCurTutorial = null;
        }

        private void _startTutorial(WCGOutCombatTutorialRef _ref)
        {
            // The current tutorial and its ID are set before the message is sent, so the message
            // handlers already see it as running.
            _m_rCurTutorial = _ref;
            Singleton<TutorialMgr>.instance.curTutorialIndex = _ref.id;
            SlgMsgSend.SendMsg(SlgMsgType.TRIGGER_TUTORIAL, _ref);
        }
        #endregion

        /// <summary>
        /// 教程表加载后建立一次教程图; 表未加载时为空图(不保留)
        /// </summary>
        private void _loadNodes()
        {
            // While the table is not loaded, every call rebuilds fresh empty collections and keeps
            // the flag false.
            if (null != _m_lNodeList && _m_bNodesLoaded)
                return;
            _m_lNodeList = new List<TutoriaNode>();
            _m_dNodeDic = new Dictionary<long, TutoriaNode>();
            _m_bNodesLoaded = TutorialTable.IsLoaded;
            if (!_m_bNodesLoaded)
                return;

            for (int i = 0; i < TutorialTable.Count; i++)
            {
                TutoriaNode _t_node = new TutoriaNode();
                _t_node.tutorialRef = WCGOutCombatTutorialRef.read(TutorialTable.Tutorials(i));
                // If an ID appears twice, only its first row is kept.
                if (_m_dNodeDic.ContainsKey(_t_node.tutorialRef.id))
                    continue;
                _m_lNodeList.Add(_t_node);
                _m_dNodeDic.Add(_t_node.tutorialRef.id, _t_node);
            }
            // Sorting by ID gives the order that trigger scanning and progress folding rely on.
            _m_lNodeList.Sort((TutoriaNode _a, TutoriaNode _b) => _a.tutorialRef.id.CompareTo(_b.tutorialRef.id));

            for (int i = 0; i < _m_lNodeList.Count; i++)
            {
                TutoriaNode _t_next;
                // A nextTutorialId of 0, or an ID missing from the table, adds no edge.
                if (_m_lNodeList[i].tutorialRef.nextTutorialId != 0 && _m_dNodeDic.TryGetValue(_m_lNodeList[i].tutorialRef.nextTutorialId, out _t_next))
                {
                    TutoriaEdge _t_edge = new TutoriaEdge();
                    _t_edge.fromNode = _m_lNodeList[i];
                    _t_edge.toNode = _t_next;
                    _m_lNodeList[i].edgeList.Add(_t_edge);
                }
            }
        }
    }
}
