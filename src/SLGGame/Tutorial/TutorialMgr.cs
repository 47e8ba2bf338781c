/*
 * Holds the tutorial switches, which are read from local prefs, and the view-to-window maps. It
 * also routes completion state to WCGOutCombatTutorialMgr and uploads progress to the server when
 * it changes. The trigger loop runs like this: ReqTriggerTutorial calls tryTriggerTutorial, and
 * _startTutorial posts TRIGGER_TUTORIAL. _onTriggerTutorial then shows the window and registers
 * _onTutorialWndQuit. When the window quits, onTutorialEnd marks the tutorial done and either
 * chains to a follow-up or calls ReqTriggerTutorial again. Every change to progress passes through
 * _onProgressChanged, which also recomputes hideMainUI.
 */
using System;
using System.Collections.Generic;
using GC2GS.p001_BasicOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 教程管理: 教程开关(本机保存), 教程完成信息(与服务器同步), 触发教程, 界面与视图的对应
    /// 教程本身的进行见WCGOutCombatTutorialMgr
    /// </summary>
    public partial class TutorialMgr : Singleton<TutorialMgr>
    {
        /// <summary>
        /// These are the local storage keys for the three switches. The constructor reads each key
        /// through _readToggle, which treats a missing key as on.
        /// </summary>
        private const string TutorialToggleKey = "SLGTutorialToggle";
        private const string TutorialBattleToggleKey = "SLGTutorialBattleToggle";
        private const string TutorialServerToggleKey = "SLGTutorialServerToggle";

        /// <summary>
        /// 是否执行教程
        /// </summary>
        public bool tutorialToggle;
        /// <summary>
        /// 是否执行战斗教程(新手战斗)
        /// </summary>
        public bool tutorialBattleToggle;
        /// <summary>
        /// 教程完成信息是否上传服务器
        /// </summary>
        public bool tutorialSeverToggle;
        /// <summary>
        /// 强制教程未全部完成时隐藏主界面中未解锁的功能
        /// </summary>
        public bool hideMainUI;
        /// <summary>
        /// 不显示教程对话
        /// </summary>
        public bool hideDialog;

        /// <summary>
        /// 有待触发的教程检查(界面切换过程中请求的触发)
        /// </summary>
        public bool needTriggerTutorial;
        public bool needTriggerTutorialAgain;

        /// <summary>
        /// 视图(SLGUIViewType的值)对应的底层界面名, 进入视图时打开
        /// </summary>
        public Dictionary<int, string> ViewTypeToUIName = new Dictionary<int, string>();
        /// <summary>
        /// 界面名对应的视图, 打开该界面时切换到该视图
        /// </summary>
        public Dictionary<string, int> UINameToViewType = new Dictionary<string, int>();

        /// <summary>
        /// 引导任务章节奖励界面交给教程的对话与章节回调
        /// </summary>
        public Action dialogueAction;
        public Action chapterAction;

        /// <summary>
        /// 查找教程提示区域时的警告
        /// </summary>
        public string Warning = string.Empty;
        /// <summary>
        /// 当前(最后开始的)教程ID
        /// </summary>
        public long curTutorialIndex;
        /// <summary>
        /// 可升星英雄在按品阶排序的英雄列表中的序号
        /// </summary>
        public int heroListIndex;

        /// <summary>
        /// The TRIGGER_TUTORIAL handler is registered here, so it is active from the moment the
        /// instance is created.
        /// </summary>
        public TutorialMgr()
        {
            tutorialToggle = _readToggle(TutorialToggleKey);
            tutorialBattleToggle = _readToggle(TutorialBattleToggleKey);
            tutorialSeverToggle = _readToggle(TutorialServerToggleKey);

            // 主城与大地图的底层界面都是主界面, 打开主界面时回到主城视图(已进入大地图时主城场景会转为大地图)
            ViewTypeToUIName.Add((int)SLGUIViewType.MAINCITY, "GUIWndMain");
            // Both views open the main window, but the reverse map can hold only one view per
            // window name because Dictionary.Add throws on a duplicate key.
            ViewTypeToUIName.Add((int)SLGUIViewType.WORLDMAP, "GUIWndMain");
            UINameToViewType.Add("GUIWndMain", (int)SLGUIViewType.MAINCITY);

            SlgMsgSend.RegisterMsg(SlgMsgType.TRIGGER_TUTORIAL, _onTriggerTutorial);
        }

        /// <summary>
        /// 开始的教程显示其教程窗口; 窗口的场景退出(步骤走完)时教程结束
        /// </summary>
        private static void _onTriggerTutorial(object _obj)
        {
            // A payload that is not a tutorial ref, or a ref without tutorialInfo, is ignored and
            // no window is shown.
            WCGOutCombatTutorialRef _t_ref = _obj as WCGOutCombatTutorialRef;
            if (null == _t_ref || null == _t_ref.tutorialInfo)
                return;
            Debug.Log("开始教程: " + _t_ref.id);
            WCGGGUIAddSceneOutCombatTutorial.instance.showTutorial(_t_ref.tutorialInfo);
            WCGGGUIAddSceneOutCombatTutorial.instance.regQuitDelegate(_onTutorialWndQuit);
        }

        private static void _onTutorialWndQuit()
        {
            // The in-tutorial flag is cleared before onTutorialEnd, because that call may start
            // the next tutorial right away.
            Singleton<WCGGame>.instance.closeIsInTutorial();
            Singleton<WCGOutCombatTutorialMgr>.instance.onTutorialEnd();
        }

        /// <summary>
        /// 没有保存过的开关为开
        /// </summary>
        private static bool _readToggle(string _key)
        {
            // A key that was never saved reads as true; otherwise the stored bool is returned.
            return !PlayerPrefs.HasKey(_key) || LocalSave.GetBool(_key);
        }

        /// <summary>
        /// 请求触发教程: 教程开关打开且没有进行中的教程时, 开始第一个满足条件的教程;
        /// 没有教程开始也没有进行中的教程时, 章节奖励界面交来的对话回调直接执行(同教程开关关闭时)
        /// </summary>
        public void ReqTriggerTutorial()
        {
            // The pending flag is cleared before the switch check, so a request counts as handled
            // even when tutorials are off.
            needTriggerTutorial = false;
            if (!tutorialToggle)
                return;
            // The dialogue callback runs only when nothing was started, nothing is in progress and
            // a callback is stored.
            if (Singleton<WCGOutCombatTutorialMgr>.instance.tryTriggerTutorial() || null == dialogueAction
                || null != Singleton<WCGOutCombatTutorialMgr>.instance.curTutorialRef)
                return;
            Action _t_action = dialogueAction;
            // The field is cleared before the call so the callback runs at most once, even if it
            // calls back into ReqTriggerTutorial.
            dialogueAction = null;
            Singleton<TaskNewMgr>.instance.ChapterEnd = false;
            _t_action();
        }

        #region 教程完成信息
        /// <summary>
        /// 服务器返回的教程进度
        /// </summary>
        public void SetTutorialInfo(int _info)
        {
            // The server value replaces the local progress and clears the set of completed
            // tutorials beyond it.
            Singleton<WCGOutCombatTutorialMgr>.instance.setProgress(_info);
            _refreshHideMainUI();
        }

        public bool GetTutorialInfo(long _tutorialId)
        {
            return Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(_tutorialId);
        }

        /// <summary>
        /// 设置教程完成与否, 进度变化时上传服务器
        /// </summary>
        public void AddTutorialInfo(long _tutorialId, bool _isDone)
        {
            // The old progress is captured first so that _onProgressChanged can skip the upload
            // when nothing changed.
            long _t_old = Singleton<WCGOutCombatTutorialMgr>.instance.progress;
            long _t_new = Singleton<WCGOutCombatTutorialMgr>.instance.setTutorialDone(_tutorialId, _isDone);
            _onProgressChanged(_t_old, _t_new);
        }

        /// <summary>
        /// 完成所有教程
        /// </summary>
        public void CompleteTutorial()
        {
            long _t_old = Singleton<WCGOutCombatTutorialMgr>.instance.progress;
            // The current tutorial is cleared first, so a later onTutorialEnd from a window that
            // is still open finds nothing to record and starts no follow-up.
            Singleton<WCGOutCombatTutorialMgr>.instance.quitCurTutorial();
            long _t_new = Singleton<WCGOutCombatTutorialMgr>.instance.setAllTutorialDone();
            _onProgressChanged(_t_old, _t_new);
            SlgMsgSend.SendMsg(SlgMsgType.COMPLETE_ALL_TUTORIAL);
        }

        /// <summary>
        /// 重置所有教程
        /// </summary>
        public void ResetTutorial()
        {
            long _t_old = Singleton<WCGOutCombatTutorialMgr>.instance.progress;
            // With progress at 0, every tutorial whose ID is above 0 reads as not done.
            Singleton<WCGOutCombatTutorialMgr>.instance.setProgress(0);
            _onProgressChanged(_t_old, 0);
            SlgMsgSend.SendMsg(SlgMsgType.RESET_ALL_TUTORIAL);
        }

        /// <summary>
        /// 重置指定教程(其后已完成的教程仍为完成)
        /// </summary>
        public void ResetTutorial(long _tutorialId)
        {
            // Going through AddTutorialInfo with false moves progress back to just before this ID.
            // Later tutorials that were already done stay in the completed set.
            AddTutorialInfo(_tutorialId, false);
        }

        private void _onProgressChanged(long _old, long _new)
        {
            _refreshHideMainUI();
            // hideMainUI is recomputed every time. The upload is sent only when progress changed,
            // the server switch is on and a client listener exists.
            if (_old == _new || !tutorialSeverToggle || null == WCGGSClientListener.instance)
                return;
            GC2GS_001_009_SetGuideInfo _t_msg = new GC2GS_001_009_SetGuideInfo();
            // Progress is sent as an int, the same type SetTutorialInfo receives from the server.
            _t_msg.setInfo((int)_new);
            WCGGSClientListener.instance.sendMesByLog(_t_msg);
        }

        private void _refreshHideMainUI()
        {
            // The main UI stays trimmed while tutorials are enabled and the forced tutorial
            // sequence has not reached DmConstant.ForceTutorialEndId.
            hideMainUI = tutorialToggle && !GetTutorialInfo(DmConstant.ForceTutorialEndId);
        }
        #endregion
    }
}
