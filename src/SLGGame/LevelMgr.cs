/*
 * Keeps the client's copy of level progress and chapter star-reward states, filled from server
 * replies, and answers whether levels and chapters are open. A full level-list reply clears and
 * rebuilds both dictionaries, while single-update replies refresh one entry. The openness checks
 * chain together: a chapter is open when its first stage is open, and a stage is open when the
 * player level meets its chapter's unlock level and every nonzero prerequisite level has a
 * progress entry. A level commit stores a callback; the commit reply fills the prize and
 * actor-experience lists and then invokes it once.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    public class LevelMgr : Singleton<LevelMgr>
    {
        /// <summary>
        /// Shared by the star-status dictionary, so a lookup with a freshly built ChapterStruct
        /// finds the stored entry.
        /// </summary>
        private static ChapterStructComparer csComparer = new ChapterStructComparer();

        /// <summary>
        /// Keyed by level ref id. The prerequisite check treats a level as cleared as soon as it
        /// has an entry here.
        /// </summary>
        public Dictionary<int, LevelProgressInfo> levelProgress = new Dictionary<int, LevelProgressInfo>();
        /// <summary>
        /// Holds a list of box fetch states for each chapter and dungeon type; the reward checks
        /// read a value of 1 as a box ready to claim.
        /// </summary>
        public Dictionary<ChapterStruct, List<int>> levelStarStatusDic = new Dictionary<ChapterStruct, List<int>>(csComparer);
        /// <summary>
        /// Set by the commit send and cleared right after the commit reply invokes it, so each
        /// stored callback runs at most once.
        /// </summary>
        private System.Action<int> _m_LevelCommitCallBack;
        public int OldTargetFrameRate = 30;
        private List<LevelReward> _m_LevelCommitPrize = new List<LevelReward>();
        private List<GC2GS.GC2GS_ActorExp> _m_ActorExpList = new List<GC2GS.GC2GS_ActorExp>();
        private int _m_SeigniorID;

        public int CurSeigniorMapID
        {
            get { return _m_SeigniorID; }
        }

        public LevelMgr()
        {
        }

        /// <summary>
        /// Creates the progress entry the first time a ref id appears, then merges the server data
        /// into it, so best values already held carry over.
        /// </summary>
        private void RefreshLevelProgress(GC2GS.GC2GS_LevelInfo _info)
        {
            LevelProgressInfo info = null;
            if (!levelProgress.TryGetValue(_info.getRefId(), out info))
            {
                info = new LevelProgressInfo();
                levelProgress.Add(_info.getRefId(), info);
            }
            info.SetData(_info);
        }

        /// <summary>
        /// Builds the comparer-matched key from chapter id and dungeon type. Whether the entry is
        /// new or existing, it ends up holding the message's fetch-state list.
        /// </summary>
        private void RefreshLevelStarsReward(GC2GS.GC2GS_RewardChapter _info)
        {
            ChapterStruct chapter = new ChapterStruct();
            chapter.chapterId = _info.getChapterId();
            chapter.adventureType = (EnumDungeonsType)_info.getDungeonsType();
            List<int> states = null;
            if (!levelStarStatusDic.TryGetValue(chapter, out states))
            {
                states = _info.getFetchState();
                levelStarStatusDic.Add(chapter, states);
            }
            levelStarStatusDic[chapter] = _info.getFetchState();
        }

        /// <summary>
        /// Returns null when the server has not reported this level.
        /// </summary>
        public LevelProgressInfo GetLevelProgress(int _refId)
        {
            LevelProgressInfo info = null;
            levelProgress.TryGetValue(_refId, out info);
            return info;
        }

        /// <summary>
        /// The player-level gate is checked first, and the progress check is skipped when it fails.
        /// With _pop set, either check may show its own tip.
        /// </summary>
        public bool IsOpenLevel(LevelDoc _level, bool _pop = false)
        {
            return IsOpenLevelByLevel(_level, _pop) && IsOpenLevelByProgress(_level, _pop);
        }

        /// <summary>
        /// Looks up the level's chapter and checks the chapter's unlock level through the character
        /// manager, passing _pop through.
        /// </summary>
        public bool IsOpenLevelByLevel(LevelDoc _level, bool _pop = false)
        {
            ChapterDoc chapter = ChapterDocTable.ChapterDocsByKey(_level.SceneChapterId);
            if (!Singleton<CharacterMgr>.instance.CheckConsumeLevel(chapter.UnlockLevel, _pop))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prerequisite ids of 0 are skipped. The first prerequisite with no progress entry fails
        /// the check and shows a tip when _pop is set.
        /// </summary>
        public bool IsOpenLevelByProgress(LevelDoc _level, bool _pop = false)
        {
            for (int i = 0; i < _level.PreLevelIDLength; i++)
            {
                if (_level.PreLevelID(i) != 0 && !levelProgress.ContainsKey(_level.PreLevelID(i)))
                {
                    if (_pop)
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("LevelClearancePreTips"));
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// _index is a position in the chapter table, not a chapter id, and an index past the table
        /// end counts as closed. Only the first stage of the chosen type is tested.
        /// </summary>
        public bool IsOpenScene(int _index, EnumDungeonsType _type, bool _pop = false)
        {
            bool isOpen = true;
            int firstLevelId = 0;
            if (_index >= ChapterDocTable.Count)
            {
                return false;
            }
            switch (_type)
            {
                case EnumDungeonsType.Normal:
                    ChapterDoc normalChapter = ChapterDocTable.ChapterDocs(_index);
                    firstLevelId = normalChapter.NormalStages(0);
                    break;
                case EnumDungeonsType.Elite:
                    ChapterDoc eliteChapter = ChapterDocTable.ChapterDocs(_index);
                    firstLevelId = eliteChapter.HeroStages(0);
                    break;
            }
            if (!IsOpenLevel(LevelDocTable.LevelDocsByKey(firstLevelId), _pop))
            {
                isOpen = false;
            }
            return isOpen;
        }

        /// <summary>
        /// Returns the index of the last chapter in the unbroken run of open chapters from the
        /// start, or -1 if none is open. Example: chapters 0 and 1 open and 2 closed gives 1, even
        /// if chapter 3 is open.
        /// </summary>
        public int SceneProgress(EnumDungeonsType _type)
        {
            int progress = -1;
            for (int i = 0; i < ChapterDocTable.Count; i++)
            {
                if (!IsOpenScene(i, _type, false))
                {
                    break;
                }
                progress = i;
            }
            return progress;
        }

        /// <summary>
        /// Picks the furthest open chapter from SceneProgress, then walks that chapter's stages of
        /// the chosen type.
        /// </summary>
        public int GetCurrentOpenLevel(EnumDungeonsType _type)
        {
            int levelId = 0;
            int sceneIndex = SceneProgress(_type);
            if (sceneIndex < 0)
            {
                return levelId;
            }
            ChapterDoc chapter = ChapterDocTable.ChapterDocs(sceneIndex);
            // Returns the id of the last open stage before the first closed one. The result is 0
            // if no chapter is open (returned above) or the first stage is closed.
            switch (_type)
            {
                case EnumDungeonsType.Normal:
                    for (int i = 0; i < chapter.NormalStagesLength; i++)
                    {
                        if (!IsOpenLevel(LevelDocTable.LevelDocsByKey(chapter.NormalStages(i)), false))
                        {
                            return levelId;
                        }
                        levelId = chapter.NormalStages(i);
                    }
                    break;
                case EnumDungeonsType.Elite:
                    for (int i = 0; i < chapter.HeroStagesLength; i++)
                    {
                        if (!IsOpenLevel(LevelDocTable.LevelDocsByKey(chapter.HeroStages(i)), false))
                        {
                            return levelId;
                        }
                        levelId = chapter.HeroStages(i);
                    }
                    break;
            }
            return levelId;
        }

        /// <summary>
        /// Zeroes only the local attempt counters; nothing is sent to the server.
        /// </summary>
        public void ResetChallengeTimes()
        {
            foreach (LevelProgressInfo info in levelProgress.Values)
            {
                info.attempts = 0;
            }
        }

        /// <summary>
        /// True if any box in any chapter of either type has state 1.
        /// </summary>
        public bool IsHaveLevelStarReward()
        {
            foreach (KeyValuePair<ChapterStruct, List<int>> pair in levelStarStatusDic)
            {
                for (int i = 0; i < pair.Value.Count; i++)
                {
                    if (pair.Value[i] == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// _boxIndex is 1-based, and -1 checks every box of the chapter. A chapter with no entry
        /// gives false.
        /// </summary>
        public bool IsHaveLevelStarReward(int _chapterID, EnumDungeonsType _type = EnumDungeonsType.Normal, int _boxIndex = -1)
        {
            ChapterStruct chapter = new ChapterStruct();
            chapter.chapterId = _chapterID;
            chapter.adventureType = _type;
            if (levelStarStatusDic.ContainsKey(chapter))
            {
                if (_boxIndex == -1)
                {
                    for (int i = 0; i < levelStarStatusDic[chapter].Count; i++)
                    {
                        if (levelStarStatusDic[chapter][i] == 1)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Converts to 0-based, so box 1 reads list element 0.
                    _boxIndex--;
                    if (levelStarStatusDic[chapter].Count > _boxIndex && levelStarStatusDic[chapter][_boxIndex] == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stores the callback before sending, so the commit reply can pass it the result code.
        /// When there is no listener instance, the message is cached instead of sent.
        /// </summary>
        public void Send_GCWriter_016_006_LevelCommit(int _fightResult, int _star, int _refId, int _teamId, List<SLGBattle.CheckAttrValue> _hero, List<SLGBattle.CheckAttrValue> _enemy, System.Action<int> _callBack)
        {
            _m_LevelCommitCallBack = _callBack;
            if (WCGGSClientListener.instance == null)
            {
                WCGGSClientListener.CacheMes(GCWriter_016_001_LevelList.make_016_006_LevelCommit(_fightResult, _star, _refId, _teamId, _hero, _enemy));
            }
            else
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_016_001_LevelList.make_016_006_LevelCommit(_fightResult, _star, _refId, _teamId, _hero, _enemy));
            }
        }

        public void Send_GCWriter_016_001_LevelList()
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_016_001_LevelList.make_016_001_LevelList());
        }

        public void Send_GCWriter_016_002_LevelSweep(int _refId, int _times)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_016_002_LevelSweep.make_016_002_LevelSweep(_refId, _times));
        }

        public void Send_GCWriter_016_003_LevelFetch(int _dungeonsType, int _chapterId, int _index)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_016_003_LevelFetch.make_016_003_LevelFetch(_dungeonsType, _chapterId, _index));
        }

        /// <summary>
        /// Replaces all local state: both dictionaries are cleared before refilling, so levels or
        /// chapters missing from the reply are dropped.
        /// </summary>
        public void OnGetLevelProgressList(GC2GS.p016_LevelOp.GC2GS_016_001_LevelListRes _msg)
        {
            levelProgress.Clear();
            for (int i = 0, count = _msg.getLevelInfos().Count; i != count; i++)
            {
                RefreshLevelProgress(_msg.getLevelInfos()[i]);
            }
            levelStarStatusDic.Clear();
            for (int i = 0; i < _msg.getRewardChapter().Count; i++)
            {
                RefreshLevelStarsReward(_msg.getRewardChapter()[i]);
            }
        }

        /// <summary>
        /// Result code 0 opens the sweep result window with both prize lists; any other code only
        /// logs an error.
        /// </summary>
        public void Recv_016_002_LevelSweepRes(GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweepRes _msg)
        {
            if (_msg.getResultCode() == 0)
            {
                SLGBasicUIWnd<GUIWndRushResult, GUIMonoRushResult>.instance.OpenWnd(_msg.getPrize(), _msg.getPrizeExt());
            }
            else
            {
                UnityEngine.Debug.LogError("扫荡失败");
            }
        }

        /// <summary>
        /// Result code 0 shows the received items and broadcasts a chapter-reward update; nonzero
        /// codes do nothing here.
        /// </summary>
        public void Recv__016_003_LevelFetchRes(GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetchRes _msg)
        {
            if (_msg.getResultCode() == 0)
            {
                _ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>.instance.EnterScene(Singleton<ItemMgr>.instance.GetItemRewardList(_msg.getItemList()), null);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GET_CHAPTER_REWARDS, null);
            }
        }

        public void Recv_016_007_LevelRewardChapterAddRes(GC2GS.p016_LevelOp.GC2GS_016_007_LevelRewardChapterUpdateRes _msg)
        {
            RefreshLevelStarsReward(_msg.getRewardChapter());
        }

        /// <summary>
        /// Merges one level's data, then broadcasts a challenge-times update so displays showing
        /// attempts can refresh.
        /// </summary>
        public void OnLevelProgressUpdate(GC2GS.p016_LevelOp.GC2GS_016_005_LevelInfoUpdateRes _msg)
        {
            RefreshLevelProgress(_msg.getLevel());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_LEVEL_CHALLENGE_TIMES, null);
        }

        /// <summary>
        /// Returns the live list, which the next commit reply clears and refills.
        /// </summary>
        public List<LevelReward> GetLevelCommitPrize()
        {
            return _m_LevelCommitPrize;
        }

        public List<GC2GS.GC2GS_ActorExp> GetActorExpList()
        {
            return _m_ActorExpList;
        }

        /// <summary>
        /// First-pass rewards go into the prize list first, flagged true, followed by the regular
        /// ones. Each actor-experience entry updates the hero module before it is kept. The
        /// callback runs last, so it sees both lists filled.
        /// </summary>
        public void Recv_016_006_LevelCommitRes(GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommitRes _msg)
        {
            _m_LevelCommitPrize.Clear();
            _m_ActorExpList.Clear();
            for (int i = 0; i < _msg.getFirstPass().Count; i++)
            {
                _m_LevelCommitPrize.Add(new LevelReward(_msg.getFirstPass()[i], true));
            }
            for (int i = 0; i < _msg.getPrize().Count; i++)
            {
                _m_LevelCommitPrize.Add(new LevelReward(_msg.getPrize()[i], false));
            }
            for (int i = 0; i < _msg.getInfoList().Count; i++)
            {
                GC2GS.GC2GS_ActorExp actorExp = _msg.getInfoList()[i];
                HeroModule.BizHero.OnRecvCustomsActorLvlUp(actorExp.getActorItemId(), actorExp.getNowLevel(), actorExp.getNowExp());
                _m_ActorExpList.Add(_msg.getInfoList()[i]);
            }
            if (_m_LevelCommitCallBack != null)
            {
                _m_LevelCommitCallBack(_msg.getResultCode());
                _m_LevelCommitCallBack = null;
            }
        }

        /// <summary>
        /// Stored for the area-update request sent later.
        /// </summary>
        public void SetSeigniorMapID(int _seigniorID)
        {
            _m_SeigniorID = _seigniorID;
        }

        public void Send_GCWriter_013_011_UpdateArea()
        {
            // Sends the stored seignior id with the Boss unlock state. If SetSeigniorMapID was
            // never called, the id sent is 0.
            WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_011_UpdateArea(_m_SeigniorID, CityMapUnlockState.Boss));
        }
    }
}
