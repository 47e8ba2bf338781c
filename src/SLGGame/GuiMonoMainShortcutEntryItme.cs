/*
 * Drives one row of the main screen's shortcut list: each update shows a slot's progress or
 * availability, and its two buttons jump to the matching window or map position. Two serialized
 * fields choose the row's job: `type` picks the feature and `index` picks which slot or variant of
 * it. `DoUpdate` reads game state from singleton managers and models, writes the labels and
 * slider, and shows or hides widgets. Most branches do this through `SetUiStage`, which shares the
 * `sldContentIsRefresh` flag with them so that labels are rebuilt only when the stage or the shown
 * item changes. The Team branch stores the current march status, which `OnClickTeamGoToBtn` later
 * reads to decide where to go.
 */
namespace SLGGame
{
    using GarvaFen;
    using GameFramework;
    using SLGGame.RefData;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// A MonoBehaviour whose serialized fields are wired in the scene; `type` and `index` are read
    /// on every update and click, and nothing else in the class assigns them.
    /// </summary>
    public class GuiMonoMainShortcutEntryItme : MonoBehaviour
    {
        /// <summary>
        /// Chooses the branch taken in both `DoUpdate` and `OnClickGoToBtn`; a value with no
        /// matching case leaves the row untouched.
        /// </summary>
        public ShortcutEntryItmeType type;
        /// <summary>
        /// Meaning depends on `type`: the queue position for Science, Apparatus and Astrology, the
        /// team slot for Team, and variant 0 or 1 for Solider, Guild and Altar rows; other values
        /// fall through those branches doing nothing.
        /// </summary>
        public int index;
        public Slider slider;
        public GameObject goToBtn;
        public GameObject teamGoToBtn;
        public Text timeTxt;
        public Text sldContentTxt;
        public Text unlockTxt;
        public Text doingTxt;
        public Text donateTimesTxt;
        public Text soliderTxt;
        /// <summary>
        /// True once the stage-1 labels have been written for the current item; `SetUiStage` sets
        /// it to true only for stage 1, so entering stage 2 or 3 clears it and a later return to
        /// stage 1 rewrites the texts.
        /// </summary>
        private bool sldContentIsRefresh;
        /// <summary>
        /// Last count seen, shared by several row types: the science hold count, the guild task
        /// count, the remaining normal altar draws or the visits left, depending on `type`.
        /// </summary>
        private int oldTimes;
        /// <summary>
        /// Each of these two flags lets the index-1 Science row write its unlock text once, not on
        /// every update.
        /// </summary>
        private bool isRefreshUnlockContent = true;
        private bool isRefreshUnlockContentByVip = true;
        /// <summary>
        /// Last march status handled by the Team branch; a different status read from the team info
        /// clears the label flag so the new state's texts get written.
        /// </summary>
        private MarchingStatus oldMarchingStatus;
        /// <summary>
        /// Status copied from the team info on each Team update, read by the team go-to button to
        /// choose its target.
        /// </summary>
        private MarchingStatus curMarchingStatus;
        /// <summary>
        /// Starts at -1 so the first comparison against a real soldier or patient count differs and
        /// the label is written.
        /// </summary>
        private int soliderCount = -1;
        /// <summary>
        /// Reference-data id of the item last written into `sldContentTxt`; a new id forces the
        /// label to be rebuilt even when the flag is already set.
        /// </summary>
        private int id;
        
        /// <summary>
        /// A re-enabled Team row forces its labels to be rewritten on the next update, since the
        /// march may have changed while it was hidden.
        /// </summary>
        private void OnEnable()
        {
            if (this.type == ShortcutEntryItmeType.Team)
            {
                this.sldContentIsRefresh = false;
            }
        }

        private void OnDisable()
        {
            // Resetting both statuses makes the next Team update compare against None, so any
            // active march reads as a change and rewrites its labels.
            this.oldMarchingStatus = MarchingStatus.None;
            this.curMarchingStatus = MarchingStatus.None;
            if (this.type == ShortcutEntryItmeType.Team)
            {
                this.sldContentIsRefresh = false;
            }
        }

        private void Awake()
        {
            // Click handlers are attached once here, so both buttons must be assigned in the scene
            // before the object wakes.
            ALUGUICommon.combineBtnClick(this.goToBtn, new System.Action<GameObject>(this.OnClickGoToBtn));
            ALUGUICommon.combineBtnClick(this.teamGoToBtn, new System.Action<GameObject>(this.OnClickTeamGoToBtn));
        }

        /// <summary>
        /// Sends the camera or a window to wherever the team is, based on the status cached by the
        /// last `DoUpdate`; if no update has run yet the status is None and nothing happens.
        /// </summary>
        private void OnClickTeamGoToBtn(GameObject _go)
        {
            switch (this.curMarchingStatus)
            {
                case MarchingStatus.Collection:
                case MarchingStatus.Visiting:
                case MarchingStatus.DefendCity:
                case MarchingStatus.DefendFriend:
                {
                    // Stationary states only need the march's target tile, taken from the server
                    // march record for this team slot.
                    GC2GS.GC2GS_MyWorldMarchInfo severMarchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(this.index).SeverMarchInfo;
                    Vector2 pos = new Vector2((float) severMarchInfo.getTargetX(), (float) severMarchInfo.getTargetY());
                    Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, true, false, 1);
                    break;
                }
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                {
                    GC2GS.GC2GS_MyWorldMarchInfo severMarchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(this.index).SeverMarchInfo;
                    // The stage type in the server record decides which leg of the trip is in
                    // progress, independent of the cached status.
                    MarchingStatus stageType = (MarchingStatus) severMarchInfo.getStageType();
                    Vector2 cityPos = new Vector2(severMarchInfo.getCityX(), severMarchInfo.getCityY());
                    Vector2 targetPos = new Vector2(severMarchInfo.getTargetX(), severMarchInfo.getTargetY());
                    // Outbound (stage Marching) runs from the city to the target; any other stage
                    // is treated as the return leg, from the stage start point back to the city.
                    Vector2 target = (stageType != MarchingStatus.Marching) ? cityPos : targetPos;
                    Vector2 startPos = (stageType != MarchingStatus.Marching) ? new Vector2(severMarchInfo.getStageStartX(), severMarchInfo.getStageStartY()) : cityPos;
                    // Elapsed time is current client time minus stage start time, clamped to zero
                    // so a start time slightly in the future does not move the point backwards.
                    float elapsedSeconds = (float) TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(severMarchInfo.getStageStartTm()));
                    elapsedSeconds = Mathf.Max(0f, elapsedSeconds);
                    Vector2 normalized = (target - startPos).normalized;
                    // Speed is divided by 1000 to get units per second; for example start
                    // (100,100), target (100,200), speed 2000 and 10 s elapsed give direction
                    // (0,1) times 10 times 2, so the camera goes to (100,120).
                    startPos += (normalized * (elapsedSeconds * (severMarchInfo.getStageSpeed() / 1000f)));
                    Singleton<WorldMapMgr>.instance.GoToCoordinate(startPos, false, true, false, 1);
                    // The path object is looked up by march uid and team id; once it exists its
                    // ship is selected right away.
                    GameObject item = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(severMarchInfo.getUid(), severMarchInfo.getTeamId());
                    if (item != null)
                    {
                        MarchingPathMono component = item.GetComponent<MarchingPathMono>();
                        Singleton<WorldMapMgr>.instance.SetSelectMarchingAndStart(component._CurShowShip);
                    }
                    else
                    {
                        // Without a cached path object the selection is deferred to a callback
                        // that WorldMapMgr runs after the world map loads, where the lookup is
                        // retried.
                        Singleton<WorldMapMgr>.instance.SetLoadedWorldMapCallBack(new System.Action(this.SetSelectMarchingAndStart));
                    }
                    break;
                }
                case MarchingStatus.Garrison:
                {
                    SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.showWnd(null);
                    // Opens the expedition window on the garrison's slot; a returned -1 falls back
                    // to slot 0.
                    int garrisonIndex = Singleton<BattleTeamMgr>.instance.GetGarrisonIndex();
                    int indexdy = (garrisonIndex != -1) ? garrisonIndex : 0;
                    SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitCityWallInfo(indexdy);
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Deferred version of the ship selection: fetches the march again for this slot and
        /// selects its ship only if the path object is now cached, otherwise it does nothing.
        /// </summary>
        private void SetSelectMarchingAndStart()
        {
            GC2GS.GC2GS_MyWorldMarchInfo severMarchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(this.index).SeverMarchInfo;
            GameObject item = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(severMarchInfo.getUid(), severMarchInfo.getTeamId());
            if (item != null)
            {
                MarchingPathMono component = item.GetComponent<MarchingPathMono>();
                Singleton<WorldMapMgr>.instance.SetSelectMarchingAndStart(component._CurShowShip);
            }
        }

        /// <summary>
        /// The shortcut list is hidden and any building placement is cancelled before the
        /// row-specific action runs, whatever the type.
        /// </summary>
        private void OnClickGoToBtn(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.HideMainShortcutEntry();
            CityBuildMgr.instance.CancleBuilding(false);
            switch (this.type)
            {
                case ShortcutEntryItmeType.Team:
                    CityBuildMgr.instance.CancleBuilding(false);
                    Singleton<WorldMapMgr>.instance.GoToCoordinate(Singleton<CharacterMgr>.instance.Pos, false, true, true, 1);
                    break;

                // Index 0 opens the regular barracks and index 1 the magic barracks; any other
                // index closes the list without opening a window.
                case ShortcutEntryItmeType.Solider:
                    if (this.index != 0)
                    {
                        if (this.index == 1)
                        {
                            SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.showWnd(null);
                        }
                        break;
                    }
                    SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.showWnd(null);
                    break;

                case ShortcutEntryItmeType.Science:
                    SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.showWnd(null);
                    break;

                case ShortcutEntryItmeType.Astrology:
                    SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.showWnd(null);
                    break;

                case ShortcutEntryItmeType.Apparatus:
                    SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
                    break;

                // Guild members go to the guild info page with the donate (index 0) or pub (index
                // 1) window on top; non-members get the no-guild window whatever the index.
                case ShortcutEntryItmeType.Guild:
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        if (this.index == 0)
                        {
                            SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
                            SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance.showWnd(null);
                        }
                        else if (this.index == 1)
                        {
                            SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
                            SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance.showWnd(null);
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                    }
                    break;

                case ShortcutEntryItmeType.Altar:
                    SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.OpenWnd();
                    break;

                case ShortcutEntryItmeType.Visit:
                {
                    // A result with both coordinates negative means no city can be visited now;
                    // the player is sent to the world map with a tip instead of to a city.
                    Vector2 worldCity = Singleton<WorldMapCityMgr>.instance.GetNearCanVisitWorldCity();
                    if ((worldCity.x < 0f) && (worldCity.y < 0f))
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskVisitTimesRemind"));
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(worldCity, true, false, true, 1);
                    }
                    break;
                }
                case ShortcutEntryItmeType.Hospital:
                    SLGBasicUIWnd<GUIWndHospital, GUIMonoHospital>.instance.showWnd(null);
                    break;
            }
        }

        /// <summary>
        /// Refreshes this row from current game state and does nothing while the row is inactive in
        /// the hierarchy. Most branches end in one `SetUiStage` call: stage 1 while something is in
        /// progress, 2 when a slot is idle and its go-to button should show, 3 when locked. Guild,
        /// Altar and Visit rows toggle widgets directly instead.
        /// </summary>
        public void DoUpdate()
        {
            BaseBuildingModel buildingInfoByBuildingType;
            if (base.gameObject.activeInHierarchy)
            {
                switch (this.type)
                {
                    case ShortcutEntryItmeType.Science:
                        // Without an Institute building the Science row stays locked.
                        buildingInfoByBuildingType = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);
                        if (buildingInfoByBuildingType != null)
                        {
                            // A queue entry at this row's index means a research is running in
                            // this slot.
                            if ((Singleton<ScienceModel>.instance.upgradeQueue != null) && (this.index < Singleton<ScienceModel>.instance.upgradeQueue.Count))
                            {
                                ScienceItemModel model = Singleton<ScienceModel>.instance.upgradeQueue[this.index];
                                if (model != null)
                                {
                                    // Time label and slider are set on every update, while the
                                    // name and level label below is rebuilt only on a stage change
                                    // or when a different research fills the slot.
                                    ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) model.UpgradeTime, false));
                                    this.slider.value = model.GetUpgradeProgress();
                                    if (!this.sldContentIsRefresh || (this.id != model.RefData.Id))
                                    {
                                        this.sldContentIsRefresh = true;
                                        this.id = model.RefData.Id;
                                        using (zstring.Block())
                                        {
                                            // The label reads name, space, then the next level
                                            // (stored level plus one, so a level 4 item shows 5);
                                            // it is built inside a zstring block and interned so
                                            // the text outlives the block.
                                            ALUGUICommon.setLabelTxt(this.sldContentTxt, zstring.Concat((zstring) SLGLanguageSqlite.instance.GetLanguage(model.TypeRefData.ScienceName), (zstring) " ", (zstring) SLGLanguageSqlite.instance.getLanguage("Level", model.RefData.ScienceLv + 1)).Intern());
                                        }
                                    }
                                }
                                this.SetUiStage(1);
                            }
                            else if (Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum > this.index)
                            {
                                this.SetUiStage(2);
                            }
                            else
                            {
                                // Only the second row writes this unlock text, once per object
                                // lifetime, because the flag is never set back to true.
                                if ((this.index == 1) && this.isRefreshUnlockContentByVip)
                                {
                                    ALUGUICommon.setLabelTxt(this.unlockTxt, SLGLanguageSqlite.instance.GetLanguage("$Qqueue_Unlocked_noble"));
                                    this.isRefreshUnlockContentByVip = false;
                                }
                                this.SetUiStage(3);
                            }
                        }
                        else
                        {
                            // Same one-time write for the second row when the building is missing,
                            // using a different text key.
                            if ((this.index == 1) && this.isRefreshUnlockContent)
                            {
                                ALUGUICommon.setLabelTxt(this.unlockTxt, SLGLanguageSqlite.instance.GetLanguage("$Qqueue_Unlocked_science"));
                                this.isRefreshUnlockContent = false;
                            }
                            this.SetUiStage(3);
                        }
                        // Stored after every Science update whatever the branch taken.
                        this.oldTimes = Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum;
                        break;

                    case ShortcutEntryItmeType.Apparatus:
                        // Apparatus rows follow the Science pattern with the Ordnance building and
                        // apparatus queue, but have no hold-count check: a row with no queue entry
                        // is always idle (stage 2).
                        buildingInfoByBuildingType = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
                        if (buildingInfoByBuildingType == null)
                        {
                            this.SetUiStage(3);
                        }
                        else if ((Singleton<ApparatusModel>.instance.upgradeQueue != null) && (this.index < Singleton<ApparatusModel>.instance.upgradeQueue.Count))
                        {
                            ApparatusItemModel apparatusItem = Singleton<ApparatusModel>.instance.upgradeQueue[this.index];
                            if (apparatusItem != null)
                            {
                                ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) apparatusItem.UpgradeTime, false));
                                this.slider.value = apparatusItem.GetUpgradeProgress();
                                if (!this.sldContentIsRefresh || (this.id != apparatusItem.RefData.Id))
                                {
                                    this.sldContentIsRefresh = true;
                                    this.id = apparatusItem.RefData.Id;
                                    using (zstring.Block())
                                    {
                                        // The name comes straight from the item's reference data
                                        // and the level shown is stored level plus one.
                                        ALUGUICommon.setLabelTxt(this.sldContentTxt, zstring.Concat((zstring) SLGLanguageSqlite.instance.GetLanguage(apparatusItem.RefData.Appname), (zstring) " ", (zstring) SLGLanguageSqlite.instance.getLanguage("Level", apparatusItem.RefData.AppLv + 1)).Intern());
                                    }
                                }
                            }
                            this.SetUiStage(1);
                        }
                        else
                        {
                            this.SetUiStage(2);
                        }
                        break;

                    case ShortcutEntryItmeType.Astrology:
                        // Astrology rows repeat the same pattern with the PetSchool building and
                        // astrology queue.
                        buildingInfoByBuildingType = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);
                        if (buildingInfoByBuildingType == null)
                        {
                            this.SetUiStage(3);
                        }
                        else if ((Singleton<AstrologyModel>.instance.upgradeQueue != null) && (this.index < Singleton<AstrologyModel>.instance.upgradeQueue.Count))
                        {
                            AstrologyItemModel astrologyItem = Singleton<AstrologyModel>.instance.upgradeQueue[this.index];
                            if (astrologyItem != null)
                            {
                                ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) astrologyItem.UpgradeTime, false));
                                this.slider.value = astrologyItem.GetUpgradeProgress();
                                if (!this.sldContentIsRefresh || (this.id != astrologyItem.RefData.Id))
                                {
                                    this.sldContentIsRefresh = true;
                                    this.id = astrologyItem.RefData.Id;
                                    using (zstring.Block())
                                    {
                                        ALUGUICommon.setLabelTxt(this.sldContentTxt, zstring.Concat((zstring) SLGLanguageSqlite.instance.GetLanguage(astrologyItem.TypeRefData.AstrologyName), (zstring) " ", (zstring) SLGLanguageSqlite.instance.getLanguage("Level", astrologyItem.RefData.SkillLv + 1)).Intern());
                                    }
                                }
                            }
                            this.SetUiStage(1);
                        }
                        else
                        {
                            this.SetUiStage(2);
                        }
                        break;

                    case ShortcutEntryItmeType.Team:
                    {
                        // Team slots unlock by player level taken from the general table for this
                        // index; below it the row shows as locked.
                        if (Singleton<CharacterMgr>.instance.PlayerLevel < SLGGame.RefData.GeneralTable.Instance.ArrayUnlockLevel(this.index))
                        {
                            this.SetUiStage(3);
                            break;
                        }
                        // Status changes are detected against the last seen status; a change
                        // clears the flag so the branch for the new status writes its labels
                        // again.
                        BattleTeamInfo infody = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(this.index);
                        this.curMarchingStatus = infody.MarchingStatu;
                        if (infody.MarchingStatu != this.oldMarchingStatus)
                        {
                            this.oldMarchingStatus = infody.MarchingStatu;
                            this.sldContentIsRefresh = false;
                        }
                        else if (!this.sldContentIsRefresh)
                        {
                            this.oldMarchingStatus = infody.MarchingStatu;
                        }
                        switch (infody.MarchingStatu)
                        {
                            // An idle team shows stage 2; that call sets the flag back to false,
                            // so this branch runs again on each update.
                            case MarchingStatus.None:
                            case MarchingStatus.ArrivedHome:
                                if (!this.sldContentIsRefresh)
                                {
                                    this.sldContentIsRefresh = true;
                                    this.SetUiStage(2);
                                }
                                break;

                            // Garrison reuses stage 1 for the status text and button but hides the
                            // slider afterwards; the hide has to follow `SetUiStage`, which would
                            // otherwise show it again.
                            case MarchingStatus.Garrison:
                                if (!this.sldContentIsRefresh)
                                {
                                    this.sldContentIsRefresh = true;
                                    ALUGUICommon.setLabelTxt(this.doingTxt, infody.GetMarchingStatusString());
                                    this.SetUiStage(1);
                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                }
                                break;

                            default:
                            {
                                // Moving states need the client-side march list; if it has no
                                // entry for this slot the row is left as it was.
                                List<MyWorldMarchInfo> getMyMarchList = Singleton<BattleTeamMgr>.instance.GetGetMyMarchList();
                                if ((getMyMarchList != null) && (this.index < getMyMarchList.Count))
                                {
                                    MyWorldMarchInfo marchInfo = getMyMarchList[this.index];
                                    if ((marchInfo != null) && (marchInfo.SeverMarchInfo != null))
                                    {
                                        // Elapsed seconds since the current stage began, clamped
                                        // at zero, drive every timer below.
                                        float elapsedSeconds = (float) TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(marchInfo.SeverMarchInfo.getStageStartTm()));
                                        elapsedSeconds = Mathf.Max(0f, elapsedSeconds);
                                        switch (infody.MarchingStatu)
                                        {
                                            case MarchingStatus.Marching:
                                            case MarchingStatus.BackCity:
                                            {
                                                // Seconds left are cut to whole seconds: TotalTime
                                                // 120 with 30.5 elapsed gives 89, and the slider
                                                // shows 30.5/120, about 0.25. Once elapsed time
                                                // passes the total the value goes negative and the
                                                // time label and slider stop changing.
                                                int marchSecondsLeft = (int) (marchInfo.TotalTime - elapsedSeconds);
                                                if (marchSecondsLeft >= 0)
                                                {
                                                    ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(marchSecondsLeft, false));
                                                    // A zero total time shows an empty bar instead of
                                                    // dividing by zero.
                                                    this.slider.value = (marchInfo.TotalTime == 0f) ? 0f : (elapsedSeconds / marchInfo.TotalTime);
                                                }
                                                // The target coordinates go into the description
                                                // once per stage entry, not on every update.
                                                if (!this.sldContentIsRefresh)
                                                {
                                                    this.sldContentIsRefresh = true;
                                                    ALUGUICommon.setLabelTxt(this.sldContentTxt, SLGLanguageSqlite.instance.getLanguage("Reconnaissaning2", marchInfo.SeverMarchInfo.getTargetX(), marchInfo.SeverMarchInfo.getTargetY()));
                                                    ALUGUICommon.setLabelTxt(this.doingTxt, SLGLanguageSqlite.instance.GetLanguage("$Qqueue_March"));
                                                    this.SetUiStage(1);
                                                }
                                                break;
                                            }
                                            // Gathering writes the resource name and level once
                                            // per stage entry; if the target type has no map
                                            // object only the status text is written.
                                            case MarchingStatus.Collection:
                                            {
                                                if (!this.sldContentIsRefresh)
                                                {
                                                    this.sldContentIsRefresh = true;
                                                    GroundMapObjectRef groundMapObjectRef = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(marchInfo.SeverMarchInfo.getTargetTypeId(), true);
                                                    if (groundMapObjectRef != null)
                                                    {
                                                        GrandMapResource resource = SLGGame.RefData.GrandMapResourceTable.GrandMapResourcesByKey(groundMapObjectRef.relateId);
                                                        ALUGUICommon.setLabelTxt(this.sldContentTxt, StringUtil.StringBuild(new object[] { SLGLanguageSqlite.instance.GetLanguage(groundMapObjectRef.name), "Lv.", groundMapObjectRef.level }));
                                                    }
                                                    ALUGUICommon.setLabelTxt(this.doingTxt, SLGLanguageSqlite.instance.GetLanguage("$Qqueue_collection"));
                                                    this.SetUiStage(1);
                                                }
                                                // Gathering time is weight divided by gather speed,
                                                // for example 600 / 2 = 300 s; after 75 s the slider
                                                // reads 0.25 and 225 s are shown in hours, minutes
                                                // and seconds.
                                                float gatherTime = marchInfo.GatherWeight / marchInfo.GatherSpeed;
                                                this.slider.value = (gatherTime == 0f) ? 0f : (elapsedSeconds / gatherTime);
                                                int gatherSecondsLeft = (int) (gatherTime - elapsedSeconds);
                                                if (gatherSecondsLeft >= 0)
                                                {
                                                    ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToFormatStringHMS(gatherSecondsLeft));
                                                }
                                                break;
                                            }
                                            // City name and the level taken from the march's extra
                                            // data are written once; a target id missing from the
                                            // city dictionary leaves the description unchanged.
                                            case MarchingStatus.Visiting:
                                            {
                                                if (!this.sldContentIsRefresh)
                                                {
                                                    this.sldContentIsRefresh = true;
                                                    WorldCityInfo city = null;
                                                    Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(marchInfo.SeverMarchInfo.getTargetId(), out city);
                                                    if (city != null)
                                                    {
                                                        ALUGUICommon.setLabelTxt(this.sldContentTxt, StringUtil.StringBuild(new object[] { SLGLanguageSqlite.instance.GetLanguage(city.refData.Name), "Lv.", marchInfo.SeverMarchInfo.getExtraData() }));
                                                    }
                                                    ALUGUICommon.setLabelTxt(this.doingTxt, infody.GetMarchingStatusString());
                                                    this.SetUiStage(1);
                                                }
                                                // Visits last a fixed time from the general table,
                                                // so progress is elapsed time over that constant and
                                                // the countdown hides once it goes negative.
                                                this.slider.value = elapsedSeconds / SLGGame.RefData.GeneralTable.Instance.VisitTotalTime;
                                                int visitSecondsLeft = (int) (SLGGame.RefData.GeneralTable.Instance.VisitTotalTime - elapsedSeconds);
                                                if (visitSecondsLeft >= 0)
                                                {
                                                    ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToFormatStringHMS(visitSecondsLeft));
                                                }
                                                break;
                                            }
                                            // Both defend states show only the status text and
                                            // hide the slider after `SetUiStage`, the same way
                                            // Garrison does.
                                            case MarchingStatus.DefendCity:
                                                if (!this.sldContentIsRefresh)
                                                {
                                                    this.sldContentIsRefresh = true;
                                                    ALUGUICommon.setLabelTxt(this.doingTxt, infody.GetMarchingStatusString());
                                                    this.SetUiStage(1);
                                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                                }
                                                break;

                                            case MarchingStatus.DefendFriend:
                                                if (!this.sldContentIsRefresh)
                                                {
                                                    this.sldContentIsRefresh = true;
                                                    ALUGUICommon.setLabelTxt(this.doingTxt, infody.GetMarchingStatusString());
                                                    this.SetUiStage(1);
                                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // A list entry without server data treats the slot as
                                        // idle.
                                        this.SetUiStage(2);
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                    case ShortcutEntryItmeType.Solider:
                        // Index 0 reads the regular barracks and index 1 the magic barracks; any
                        // other index leaves the row untouched.
                        if (this.index != 0)
                        {
                            if (this.index == 1)
                            {
                                // A missing magic barracks locks the row, and one with nothing
                                // recruiting is idle.
                                ArmyBuildingModel magicBarracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks) as ArmyBuildingModel;
                                if (magicBarracks != null)
                                {
                                    if (magicBarracks.recruiting == null)
                                    {
                                        this.SetUiStage(2);
                                        break;
                                    }
                                    ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) magicBarracks.ManageTime, false));
                                    // The name and count label is rebuilt when the stage was
                                    // re-entered, a different unit is being trained or the batch
                                    // size changes.
                                    if ((!this.sldContentIsRefresh || (this.id != magicBarracks.recruiting.actorRefData.Id)) || (this.soliderCount != magicBarracks.recruiting.soliderNum))
                                    {
                                        this.sldContentIsRefresh = true;
                                        this.id = magicBarracks.recruiting.actorRefData.Id;
                                        this.soliderCount = magicBarracks.recruiting.soliderNum;
                                        using (zstring.Block())
                                        {
                                            ALUGUICommon.setLabelTxt(this.sldContentTxt, zstring.Concat((zstring) SLGLanguageSqlite.instance.GetLanguage(magicBarracks.recruiting.actorRefData.Name), (zstring) " ", (zstring) magicBarracks.recruiting.soliderNum).Intern());
                                        }
                                    }
                                    // Progress is set on every update, after the label logic, then
                                    // stage 1 keeps the slider and status text visible.
                                    this.slider.value = magicBarracks.GetManageProgress();
                                    this.SetUiStage(1);
                                    break;
                                }
                                this.SetUiStage(3);
                                break;
                            }
                        }
                        else
                        {
                            // Regular barracks follow the same rules as the magic barracks above.
                            ArmyBuildingModel barracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
                            if (barracks != null)
                            {
                                if (barracks.recruiting != null)
                                {
                                    ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) barracks.ManageTime, false));
                                    if ((!this.sldContentIsRefresh || (this.id != barracks.recruiting.actorRefData.Id)) || (this.soliderCount != barracks.recruiting.soliderNum))
                                    {
                                        this.sldContentIsRefresh = true;
                                        this.id = barracks.recruiting.actorRefData.Id;
                                        this.soliderCount = barracks.recruiting.soliderNum;
                                        using (zstring.Block())
                                        {
                                            ALUGUICommon.setLabelTxt(this.sldContentTxt, zstring.Concat((zstring) SLGLanguageSqlite.instance.GetLanguage(barracks.recruiting.actorRefData.Name), (zstring) " ", (zstring) barracks.recruiting.soliderNum).Intern());
                                        }
                                    }
                                    this.slider.value = barracks.GetManageProgress();
                                    this.SetUiStage(1);
                                }
                                else
                                {
                                    this.SetUiStage(2);
                                }
                            }
                            else
                            {
                                this.SetUiStage(3);
                            }
                        }
                        break;

                    case ShortcutEntryItmeType.Guild:
                        // Non-members see the row as locked and the count text hidden.
                        if (!Singleton<GuildMgr>.instance.IsGuildMember())
                        {
                            ALUGUICommon.setGameObjEnable(this.donateTimesTxt, false);
                            this.SetUiStage(3);
                        }
                        else
                        {
                            if (this.index == 0)
                            {
                                // The daily donate value is compared with zero: zero or less shows
                                // the donate count text and button, anything above shows only the
                                // status text.
                                int dailyRefreshValue = Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate);
                                if (dailyRefreshValue <= 0)
                                {
                                    // The count text is written once while the flag is set; Guild
                                    // branches never call `SetUiStage`, so the flag is cleared
                                    // only by other paths.
                                    if (!this.sldContentIsRefresh)
                                    {
                                        this.sldContentIsRefresh = true;
                                        ALUGUICommon.setLabelTxt(this.donateTimesTxt, SLGLanguageSqlite.instance.getLanguage("$Qqueue_Num_donate", 1));
                                    }
                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                    ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.goToBtn, true);
                                    ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                                }
                                else
                                {
                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                    ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.goToBtn, false);
                                    ALUGUICommon.setGameObjEnable(this.doingTxt, true);
                                    ALUGUICommon.setGameObjEnable(this.donateTimesTxt, false);
                                }
                            }
                            else if (this.index == 1)
                            {
                                // Pub tasks: zero undone tasks shows only the status text,
                                // otherwise the count label and go-to button show.
                                int undonePubTaskNum = Singleton<GuildPubMgr>.instance.GetUndonePubTaskNum();
                                if (undonePubTaskNum == 0)
                                {
                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                    ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.goToBtn, false);
                                    ALUGUICommon.setGameObjEnable(this.doingTxt, true);
                                    ALUGUICommon.setGameObjEnable(this.donateTimesTxt, false);
                                }
                                else
                                {
                                    // The task label is rewritten when the undone count differs
                                    // from the last update's, for example going from 3 to 2.
                                    if (!this.sldContentIsRefresh || (undonePubTaskNum != this.oldTimes))
                                    {
                                        this.sldContentIsRefresh = true;
                                        ALUGUICommon.setLabelTxt(this.donateTimesTxt, SLGLanguageSqlite.instance.getLanguage("$Qqueue_Num_task", undonePubTaskNum));
                                    }
                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                    ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.goToBtn, true);
                                    ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                                }
                                // Stored even when the count is zero so the next nonzero count is
                                // compared against it.
                                this.oldTimes = undonePubTaskNum;
                            }
                        }
                        break;

                    case ShortcutEntryItmeType.Altar:
                    {
                        // Both altar rows are locked until the Altar building exists.
                        buildingInfoByBuildingType = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Altar);
                        if (buildingInfoByBuildingType == null)
                        {
                            this.SetUiStage(3);
                            break;
                        }
                        if (this.index == 0)
                        {
                            // Read as seconds left until the next free normal draw: positive shows
                            // a countdown with the button hidden, zero or less means it is ready.
                            int normalFreeSecondsLeft = (int) TimeUtil.GetDeltaTimeInSeconds(Singleton<DrawCardMgr>.instance.normalFreeSecTime, TimeUtil.GetCurrentTimeByClient());
                            if (normalFreeSecondsLeft <= 0)
                            {
                                int remainNormalTimes = Singleton<DrawCardMgr>.instance.remainNormalTimes;
                                // With no normal draws left the widgets keep whatever state they
                                // had, and only the stored count changes.
                                if (remainNormalTimes > 0)
                                {
                                    if (!this.sldContentIsRefresh || (this.oldTimes != remainNormalTimes))
                                    {
                                        this.sldContentIsRefresh = true;
                                        ALUGUICommon.setLabelTxt(this.donateTimesTxt, SLGLanguageSqlite.instance.getLanguage("$Qqueue_Num_Altar01", 1));
                                    }
                                    ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                                    ALUGUICommon.setGameObjEnable(this.slider, false);
                                    ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                    ALUGUICommon.setGameObjEnable(this.goToBtn, true);
                                    ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                                }
                                // Keeping the remaining draw count lets the label be rewritten
                                // when it changes.
                                this.oldTimes = remainNormalTimes;
                            }
                            else
                            {
                                ALUGUICommon.setLabelTxt(this.donateTimesTxt, TimeUtil.ConvertSecondsToStringByActivity(normalFreeSecondsLeft, false));
                                ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                                ALUGUICommon.setGameObjEnable(this.slider, false);
                                ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                ALUGUICommon.setGameObjEnable(this.goToBtn, false);
                                ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                            }
                        }
                        else if (this.index == 1)
                        {
                            // Second altar row uses the other free timer and has no
                            // remaining-count check: a finished timer always offers the button.
                            int freeSecondsLeft = (int) TimeUtil.GetDeltaTimeInSeconds(Singleton<DrawCardMgr>.instance.freeSecTime, TimeUtil.GetCurrentTimeByClient());
                            if (freeSecondsLeft <= 0)
                            {
                                if (!this.sldContentIsRefresh)
                                {
                                    this.sldContentIsRefresh = true;
                                    ALUGUICommon.setLabelTxt(this.donateTimesTxt, SLGLanguageSqlite.instance.getLanguage("$Qqueue_Num_Altar02", 1));
                                }
                                ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                                ALUGUICommon.setGameObjEnable(this.slider, false);
                                ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                ALUGUICommon.setGameObjEnable(this.goToBtn, true);
                                ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                            }
                            else
                            {
                                ALUGUICommon.setLabelTxt(this.donateTimesTxt, TimeUtil.ConvertSecondsToStringByActivity(freeSecondsLeft, false));
                                ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                                ALUGUICommon.setGameObjEnable(this.slider, false);
                                ALUGUICommon.setGameObjEnable(this.unlockTxt, false);
                                ALUGUICommon.setGameObjEnable(this.goToBtn, false);
                                ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                            }
                        }
                        break;
                    }
                    case ShortcutEntryItmeType.Visit:
                    {
                        // Visits left are the daily allowance minus the visits counted today; for
                        // example an allowance of 5 with 2 used leaves 3, which goes into the
                        // label.
                        int visitsLeft = SLGGame.RefData.GeneralTable.Instance.VisitDailyTime - Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.WorldCityVisit);
                        // Zero or fewer left hides the count and button and shows only the status
                        // text.
                        if (visitsLeft <= 0)
                        {
                            ALUGUICommon.setGameObjEnable(this.donateTimesTxt, false);
                            ALUGUICommon.setGameObjEnable(this.slider, false);
                            ALUGUICommon.setGameObjEnable(this.goToBtn, false);
                            ALUGUICommon.setGameObjEnable(this.doingTxt, true);
                        }
                        else
                        {
                            // The label is rewritten only when the remaining count changes or the
                            // flag has been cleared.
                            if (!this.sldContentIsRefresh || (this.oldTimes != visitsLeft))
                            {
                                this.sldContentIsRefresh = true;
                                ALUGUICommon.setLabelTxt(this.donateTimesTxt, SLGLanguageSqlite.instance.getLanguage("$Qqueue_Num_Visit", visitsLeft));
                            }
                            ALUGUICommon.setGameObjEnable(this.donateTimesTxt, true);
                            ALUGUICommon.setGameObjEnable(this.slider, false);
                            ALUGUICommon.setGameObjEnable(this.goToBtn, true);
                            ALUGUICommon.setGameObjEnable(this.doingTxt, false);
                        }
                        // Stored in every case so a later increase, such as after the daily reset,
                        // is seen as a change.
                        this.oldTimes = visitsLeft;
                        break;
                    }
                    case ShortcutEntryItmeType.Hospital:
                    {
                        ArmyBuildingModel hospital = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital) as ArmyBuildingModel;
                        if (hospital != null)
                        {
                            // While curing, the row shows the cure timer and progress and hides
                            // the patient count text.
                            if (hospital.BuildingState == ArmyBuildingState.Cure)
                            {
                                ALUGUICommon.setLabelTxt(this.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) hospital.ManageTime, false));
                                int curingCount = hospital.GetCureingAllNum();
                                // The label is rewritten when the row comes from another stage or the count changes.
                                if (!this.sldContentIsRefresh || (this.soliderCount != curingCount))
                                {
                                    ALUGUICommon.setLabelTxt(this.sldContentTxt, SLGLanguageSqlite.instance.getLanguage("Treatmenting2", curingCount));
                                    this.soliderCount = curingCount;
                                }
                                this.slider.value = hospital.GetManageProgress();
                                ALUGUICommon.setGameObjEnable(this.soliderTxt, false);
                                this.SetUiStage(1);
                            }
                            else
                            {
                                // When not curing, the wounded total goes into a separate label
                                // next to the idle go-to button; this label is written when the
                                // flag is still set from stage 1 or the count has changed.
                                int woundedCount = hospital.GetWoundedAllNum();
                                if (this.sldContentIsRefresh || (this.soliderCount != woundedCount))
                                {
                                    ALUGUICommon.setLabelTxt(this.soliderTxt, SLGLanguageSqlite.instance.getLanguage("Treatmenting2", woundedCount));
                                    ALUGUICommon.setGameObjEnable(this.soliderTxt, true);
                                    this.soliderCount = woundedCount;
                                }
                                this.SetUiStage(2);
                            }
                        }
                        else
                        {
                            // Without a hospital the row stays locked.
                            this.SetUiStage(3);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the row between its three layouts: 1 shows the slider, status text and team
        /// button; 2 shows only the go-to button; 3 shows only the unlock text. Any other value
        /// hides all five widgets.
        /// </summary>
        private void SetUiStage(int _stage)
        {
            ALUGUICommon.setGameObjEnable(this.teamGoToBtn, _stage == 1);
            ALUGUICommon.setGameObjEnable(this.slider, _stage == 1);
            ALUGUICommon.setGameObjEnable(this.unlockTxt, _stage == 3);
            ALUGUICommon.setGameObjEnable(this.goToBtn, _stage == 2);
            ALUGUICommon.setGameObjEnable(this.doingTxt, _stage == 1);
            // Only stage 1 leaves the flag set; switching to 2 or 3 clears it so that returning to
            // stage 1 rebuilds the labels.
            this.sldContentIsRefresh = _stage == 1;
        }
    }
}
