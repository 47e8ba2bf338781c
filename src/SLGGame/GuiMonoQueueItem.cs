/*
 * Drives one row of a timed-queue list: given an entry's id, queue type, remaining seconds and
 * progress, it shows a type icon, a title, a content line, the time left and a progress bar, plus
 * one action button. SetInfo looks up the entry in the model singleton for its type and rebuilds
 * the icon and texts only when the id or type changes. On every call it chooses between the free,
 * speed and help buttons. The three click handlers switch on the same stored type and id to open a
 * speed-up window, send a free speed-up message or send a guild help request. OnDisable clears the
 * stored identity so a reused row rebuilds fully.
 */
using GarvaFen;
using GameFramework;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame {
public class GuiMonoQueueItem : MonoBehaviour {
    public Slider progressSld;
    public Image typeImg;
    public Text typeTxt;
    public Text contentTxt;
    public Text timeTxt;
    public GameObject speedBtn;
    public GameObject freeBtn;
    public GameObject helpBtn;
    /// <summary>
    /// Together with id, identifies the entry the row shows; SetInfo compares both against its
    /// arguments to decide whether the header must be rebuilt.
    /// </summary>
    private QueueType _m_curType;
    /// <summary>
    /// Created in Awake from typeImg and released in OnDestroy; SetInfo recreates it if it is null.
    /// </summary>
    private WCGGuiWndSprite typeIcon;
    /// <summary>
    /// One instance is reused for the row's lifetime; each SetInfo case overwrites its mainId and
    /// subId before the icon is set. A type with no case keeps the ids left by the previous entry.
    /// </summary>
    private WCGGSpriteIndex iconIndex;
    /// <summary>
    /// Its meaning depends on the type: a building uid for Building, Recruiting, MagicRecruiting,
    /// Curing and WallHp, a spy-list key for Investigation, and a value cast to int for Marching,
    /// Science, Apparatus and Astrology lookups.
    /// </summary>
    private long id;
    /// <summary>
    /// Mirrors whether the help button is shown; SetInfo recomputes it from model flags, and the
    /// help handler clears it once a request is sent.
    /// </summary>
    private bool canAskForHelp;

    /// <summary>
    /// Builds the icon index here rather than in Awake, so it exists even if SetInfo runs before
    /// Awake.
    /// </summary>
    public GuiMonoQueueItem() {
        iconIndex = new WCGGSpriteIndex();
    }

    private void Awake() {
        typeIcon = new WCGGuiWndSprite(typeImg);
        // Binds the three buttons to their handlers; each handler acts on the _m_curType and id
        // stored by the latest SetInfo.
        ALUGUICommon.combineBtnClick(speedBtn, OnClickSpeedBtn);
        ALUGUICommon.combineBtnClick(freeBtn, OnClickFreeBtn);
        ALUGUICommon.combineBtnClick(helpBtn, OnClickHelpBtn);
    }

    private void OnDestroy() {
        if (typeIcon != null) {
            // Releases the sprite wrapper and nulls it, so a later SetInfo would build a new one
            // instead of reusing a discarded one.
            typeIcon.discard();
            typeIcon = null;
        }
    }

    private void OnDisable() {
        // Resetting the type and id makes the next SetInfo after re-enabling see a change and
        // rebuild the icon and texts, even for the same entry.
        _m_curType = QueueType.None;
        id = 0L;
        canAskForHelp = false;
    }

    /// <summary>
    /// Only sets the flag and the help button; the speed and free buttons keep their state, and the
    /// next SetInfo call recomputes the flag from the models.
    /// </summary>
    public void SetCanAskForHelp(bool _canAskHelp) {
        canAskForHelp = _canAskHelp;
        ALUGUICommon.setGameObjEnable(helpBtn, canAskForHelp);
    }

    /// <summary>
    /// True only when the current entry is a Building whose model exists, is a Castle and is at
    /// level 2; this is the same test that makes SetInfo request a tutorial trigger.
    /// </summary>
    public bool IsBuildingCastle() {
        if (_m_curType == QueueType.Building) {
            var buildingInfoByUId = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id);
            if (buildingInfoByUId != null
                && buildingInfoByUId.RefData.BuildingType == EnumBuildingType.Castle
                && buildingInfoByUId.Level == 2) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Call repeatedly with fresh values: the header block runs only on a new id or type, but
    /// buttons, time and progress update on every call.
    /// </summary>
    public void SetInfo(long _id, QueueType _type, int _time, float _progress) {
        if (_m_curType != _type || id != _id) {
            _m_curType = _type;
            id = _id;
            // Reset for the new entry; only the Building, Science, Apparatus and Astrology cases
            // set it back to true.
            canAskForHelp = false;
            using (zstring.Block()) {
                // Both texts start empty, so a missing model leaves the content line blank while
                // the title and icon are still set.
                var title = (zstring)string.Empty;
                var content = (zstring)string.Empty;
                switch (_m_curType) {
                    case QueueType.Marching:
                        // Titles are language keys, resolved later by the getLanguage call before
                        // the label is set; the content strings are resolved in each case.
                        title = (zstring)("InMarch");
                        var severMarchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo((int)_id).SeverMarchInfo;
                        // The content reuses the Reconnaissaning2 text with the march target's x
                        // and y coordinates.
                        content = (zstring)SLGLanguageSqlite.instance.getLanguage("Reconnaissaning2", severMarchInfo.getTargetX(), severMarchInfo.getTargetY());
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconMarchAndReturn.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconMarchAndReturn.Value.SubId;
                        break;
                    case QueueType.Investigation:
                        // The spy entry may already be gone from the list; the key check keeps the
                        // indexer from throwing, and content then stays empty.
                        if (Singleton<InsightEyeMgr>.instance.SpyInfoList.ContainsKey(id)) {
                            var spyOnInfo = Singleton<InsightEyeMgr>.instance.SpyInfoList[id];
                            content = (zstring)SLGLanguageSqlite.instance.getLanguage("Reconnaissaning2", spyOnInfo.targetVec.x, spyOnInfo.targetVec.y);
                        }

                        title = (zstring)("Reconnaissaning1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconScout.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconScout.Value.SubId;
                        break;
                    case QueueType.Building:
                        var buildingInfoByUId = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id);
                        if (buildingInfoByUId != null) {
                            // Shows the name and the level being built, one above the current one:
                            // a building at level 4 shows the Level text for 5.
                            content = (zstring)(SLGLanguageSqlite.instance.GetLanguage(buildingInfoByUId.RefData.BuildingName) + " " + SLGLanguageSqlite.instance.getLanguage("Level", buildingInfoByUId.Level + 1));
                            // Help needs both the building's own flag and membership in a guild,
                            // tested as a non-zero GuildId.
                            canAskForHelp = buildingInfoByUId.CanAskForHelpInBuilding && Singleton<CharacterMgr>.instance.GuildId != 0;
                            if (buildingInfoByUId.RefData.BuildingType == EnumBuildingType.Castle && buildingInfoByUId.Level == 2) {
                                // Fires only when the header is rebuilt, so the tutorial request
                                // is sent once per new entry, not on every refresh.
                                Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                            }
                        }

                        title = (zstring)("Constructioning1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconBuild.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconBuild.Value.SubId;
                        break;
                    case QueueType.Recruiting:
                        // The cast gives null for a building that is not an ArmyBuildingModel,
                        // which leaves the content empty.
                        var recruitingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as ArmyBuildingModel;
                        if (recruitingModel != null) {
                            // Content is the unit name followed by the soldier count being
                            // trained.
                            content = (zstring)(SLGLanguageSqlite.instance.GetLanguage(recruitingModel.recruiting.actorRefData.Name) + " " + recruitingModel.recruiting.soliderNum);
                        }

                        title = (zstring)("Training1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconSoldierPhysics.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconSoldierPhysics.Value.SubId;
                        break;
                    // Same text as Recruiting; only the icon differs.
                    case QueueType.MagicRecruiting:
                        var recruitingModel2 = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as ArmyBuildingModel;
                        if (recruitingModel2 != null) {
                            content = (zstring)(SLGLanguageSqlite.instance.GetLanguage(recruitingModel2.recruiting.actorRefData.Name) + " " + recruitingModel2.recruiting.soliderNum);
                        }

                        title = (zstring)("Training1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconSoldierMagic.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconSoldierMagic.Value.SubId;
                        break;
                    case QueueType.Curing:
                        var cureingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as ArmyBuildingModel;
                        if (cureingModel != null) {
                            // Curing shows the total of units being cured rather than a unit name.
                            content = (zstring)SLGLanguageSqlite.instance.getLanguage("Treatmenting2", cureingModel.GetCureingAllNum());
                        }

                        title = (zstring)("Treatmenting1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconCure.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconCure.Value.SubId;
                        break;
                    case QueueType.Science:
                        var currentScienceItemModelByRefId = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                        if (currentScienceItemModelByRefId != null) {
                            // Like buildings, science shows the next level: ScienceLv 3 shows
                            // Level 4.
                            content = (zstring)(SLGLanguageSqlite.instance.GetLanguage(currentScienceItemModelByRefId.TypeRefData.ScienceName) + " " + SLGLanguageSqlite.instance.getLanguage("Level", currentScienceItemModelByRefId.RefData.ScienceLv + 1));
                            canAskForHelp = currentScienceItemModelByRefId.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0;
                        }

                        title = (zstring)("CollegeResearching1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconScience.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconScience.Value.SubId;
                        break;
                    case QueueType.Apparatus:
                        var apparatusById = Singleton<ApparatusModel>.instance.GetApparatusById((int)id);
                        if (apparatusById != null) {
                            canAskForHelp = apparatusById.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0;
                            content = (zstring)(SLGLanguageSqlite.instance.GetLanguage(apparatusById.RefData.Appname) + " " + SLGLanguageSqlite.instance.getLanguage("Level", apparatusById.RefData.AppLv + 1));
                        }

                        title = (zstring)("OrdnanceResearching1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconApparatus.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconApparatus.Value.SubId;
                        break;
                    case QueueType.Astrology:
                        var currentScienceItemModelByRefId2 = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                        if (currentScienceItemModelByRefId2 != null) {
                            canAskForHelp = currentScienceItemModelByRefId2.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0;
                            content = (zstring)(SLGLanguageSqlite.instance.GetLanguage(currentScienceItemModelByRefId2.TypeRefData.AstrologyName) + " " + SLGLanguageSqlite.instance.getLanguage("Level", currentScienceItemModelByRefId2.RefData.SkillLv + 1));
                        }

                        title = (zstring)("AstrologyResearching1");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconAstrology.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconAstrology.Value.SubId;
                        break;
                    case QueueType.WallHp:
                        var buildingInfoByUId2 = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id);
                        if (buildingInfoByUId2 != null) {
                            content = (zstring)SLGLanguageSqlite.instance.getLanguage(buildingInfoByUId2.RefData.BuildingName);
                        }

                        // Wall repair never offers help, whatever the model says.
                        canAskForHelp = false;
                        title = (zstring)("$WallRepairing");
                        iconIndex.mainId = GeneralTable.Instance.QueueListIconBuild.Value.MainId;
                        iconIndex.subId = GeneralTable.Instance.QueueListIconBuild.Value.SubId;
                        break;
                }

                // Covers SetInfo being called before Awake or after OnDestroy has cleared the
                // icon.
                if (typeIcon == null) {
                    typeIcon = new WCGGuiWndSprite(typeImg);
                }

                typeIcon.setTexture(iconIndex);
                // The title key is resolved here, so a title that stays empty is passed to the
                // language lookup as an empty key.
                ALUGUICommon.setLabelTxt(typeTxt, SLGLanguageSqlite.instance.getLanguage(title.Intern()));
                ALUGUICommon.setLabelTxt(contentTxt, content.Intern());
            }
        }

        // The free button wins when the remaining time is within the player's FreeTime and the
        // type is not one of the six listed. Example: FreeTime 300, _time 240, Building shows only
        // the free button; _time 600 goes to the else branch.
        if (_time <= Singleton<CharacterMgr>.instance.FreeTime && _m_curType != QueueType.Curing && _m_curType != QueueType.Recruiting && _m_curType != QueueType.Investigation && _m_curType != QueueType.MagicRecruiting &&
            _m_curType != QueueType.WallHp && _m_curType != QueueType.Marching) {
            ALUGUICommon.setGameObjEnable(freeBtn, true);
            ALUGUICommon.setGameObjEnable(speedBtn, false);
            ALUGUICommon.setGameObjEnable(helpBtn, false);
        }
        else {
            // Recomputed on every call because model help flags can change between refreshes, for
            // example after the help handler clears them.
            switch (_m_curType) {
                case QueueType.Investigation:
                case QueueType.Recruiting:
                case QueueType.MagicRecruiting:
                case QueueType.Curing:
                case QueueType.WallHp:
                case QueueType.Marching:
                    // These types never offer help, matching the header cases that leave the flag
                    // false.
                    canAskForHelp = false;
                    break;
                case QueueType.Building:
                    var buildingInfoByUId = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id);
                    if (buildingInfoByUId != null) {
                        canAskForHelp = buildingInfoByUId.CanAskForHelpInBuilding && Singleton<CharacterMgr>.instance.GuildId != 0;
                    }

                    break;
                case QueueType.Science:
                    var currentScienceItemModelByRefId = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                    if (currentScienceItemModelByRefId != null) {
                        canAskForHelp = currentScienceItemModelByRefId.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0;
                    }

                    break;
                case QueueType.Apparatus:
                    var apparatusById = Singleton<ApparatusModel>.instance.GetApparatusById((int)id);
                    if (apparatusById != null) {
                        canAskForHelp = apparatusById.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0;
                    }

                    break;
                case QueueType.Astrology:
                    var currentScienceItemModelByRefId2 = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                    if (currentScienceItemModelByRefId2 != null) {
                        canAskForHelp = currentScienceItemModelByRefId2.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0;
                    }

                    break;
                default:
                    canAskForHelp = false;
                    break;
            }

            ALUGUICommon.setGameObjEnable(freeBtn, false);
            // Speed and help are mutually exclusive: help replaces speed while a request is still
            // possible.
            ALUGUICommon.setGameObjEnable(speedBtn, !canAskForHelp);
            ALUGUICommon.setGameObjEnable(helpBtn, canAskForHelp);
        }

        // The time label and the progress bar update on every call, even when the header is not
        // rebuilt.
        ALUGUICommon.setLabelTxt(timeTxt, TimeUtil.ConvertSecondsToStringByActivity(_time, true));
        // Assigned directly; a Unity Slider clamps the value to its own min and max.
        progressSld.value = _progress;
    }

    private void OnClickSpeedBtn(GameObject _go) {
        switch (_m_curType) {
            case QueueType.Marching:
                // The player's VIP row gives the number of march speed-ups allowed.
                var vip = VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
                var severMarchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo((int)id).SeverMarchInfo;
                if (severMarchInfo == null) {
                    return;
                }

                // Refuses once the march's speed-up count reaches the VIP limit. Example: limit 2,
                // count 2 shows the failure text, whose confirm callback opens the VIP window.
                if (vip.VipMarchSpeedUpTimes <= severMarchInfo.getAcceleCount()) {
                    var language = SLGLanguageSqlite.instance.GetLanguage("SpeedupMarchFail02");
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(language, delegate { SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.showWnd(null); }, null, true);
                    return;
                }

                // Opens the item-use window for march speed-up items, passing a MarchInfo built
                // from the server march data.
                SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>.instance.OpenWindow(EnumItemType.speedMarch, new MarchInfo(severMarchInfo));
                break;
            case QueueType.Investigation:
                if (Singleton<InsightEyeMgr>.instance.SpyInfoList.ContainsKey(id)) {
                    var spyOnInfo = Singleton<InsightEyeMgr>.instance.SpyInfoList[id];
                    // Investigation speed-up is handed to the spy manager with the stored spy
                    // entry.
                    Singleton<InsightEyeMgr>.instance.OnClickSpeedUp(spyOnInfo);
                }

                break;
            case QueueType.Building:
                var buildingInfoByUId = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id);
                QuickSkipUi.OpenBuildingSpeedUpWin(buildingInfoByUId, null);
                break;
            case QueueType.Recruiting:
                var buildingInfoByUId2 = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as ArmyBuildingModel;
                if (buildingInfoByUId2 != null) {
                    // Recruiting, magic recruiting and curing all open the same RecruitOrCureSpeed
                    // window for the army building.
                    QuickSkipUi.OpenSoliderSpeedUpWin(buildingInfoByUId2, SpeedWinType.RecruitOrCureSpeed, null);
                }

                break;
            case QueueType.MagicRecruiting:
                var buildingInfoByUId3 = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as ArmyBuildingModel;
                if (buildingInfoByUId3 != null) {
                    QuickSkipUi.OpenSoliderSpeedUpWin(buildingInfoByUId3, SpeedWinType.RecruitOrCureSpeed, null);
                }

                break;
            case QueueType.Curing:
                var buildingInfoByUId4 = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as ArmyBuildingModel;
                if (buildingInfoByUId4 != null) {
                    QuickSkipUi.OpenSoliderSpeedUpWin(buildingInfoByUId4, SpeedWinType.RecruitOrCureSpeed, null);
                }

                break;
            case QueueType.Science:
                var currentScienceItemModelByRefId = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                if (currentScienceItemModelByRefId != null) {
                    QuickSkipUi.OpenScienceSpeedUpWin(currentScienceItemModelByRefId, null, null);
                }

                break;
            case QueueType.Apparatus:
                var apparatusById = Singleton<ApparatusModel>.instance.GetApparatusById((int)id);
                if (apparatusById != null) {
                    QuickSkipUi.OpenApparatusSpeedUpWin(apparatusById, null);
                }

                break;
            case QueueType.Astrology:
                var currentScienceItemModelByRefId2 = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                if (currentScienceItemModelByRefId2 != null) {
                    QuickSkipUi.OpenAstrologySpeedUpWin(currentScienceItemModelByRefId2, null, null);
                }

                break;
            case QueueType.WallHp:
                var wallBuidlingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id) as WallBuidlingModel;
                // The wall window opens only while the wall model reports IsRecover.
                if (wallBuidlingModel != null && wallBuidlingModel.IsRecover) {
                    QuickSkipUi.OpenWallSpeedUpWin(wallBuidlingModel, null, null);
                }

                break;
        }
    }

    /// <summary>
    /// Only Building, Science, Apparatus and Astrology send anything, which matches the types for
    /// which SetInfo can show the free button.
    /// </summary>
    private void OnClickFreeBtn(GameObject _go) {
        switch (_m_curType) {
            case QueueType.Investigation:
                break;
            case QueueType.Building:
                // Building sends the entry id itself, while the other three send the RefData.Id of
                // the model looked up by id; the trailing arguments are the same in all four.
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_004_SpeedUpBldg(id, 1, -1, 0));
                break;
            case QueueType.Recruiting:
                break;
            case QueueType.MagicRecruiting:
                break;
            case QueueType.Curing:
                break;
            case QueueType.Science:
                var currentScienceItemModelByRefId = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                if (currentScienceItemModelByRefId != null) {
                    WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_002_SpeedUpScience(currentScienceItemModelByRefId.RefData.Id, 1, -1, 0));
                }

                break;
            case QueueType.Apparatus:
                var apparatusById = Singleton<ApparatusModel>.instance.GetApparatusById((int)id);
                if (apparatusById != null) {
                    WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(apparatusById.RefData.Id, 1, -1, 0));
                }

                break;
            case QueueType.Astrology:
                var currentScienceItemModelByRefId2 = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                if (currentScienceItemModelByRefId2 != null) {
                    WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(currentScienceItemModelByRefId2.RefData.Id, 1, -1, 0));
                }

                break;
        }
    }

    private void OnClickHelpBtn(GameObject _go) {
        switch (_m_curType) {
            case QueueType.Investigation:
                break;
            case QueueType.Building:
                var buildingInfoByUId = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(id);
                // A help request is sent only while the building still has upgrade time left.
                if (buildingInfoByUId != null && buildingInfoByUId.UpgradeTime > 0f) {
                    // Clearing the model flag first makes later SetInfo refreshes keep the help
                    // button hidden instead of offering a second request.
                    buildingInfoByUId.CanAskForHelpInBuilding = false;
                    canAskForHelp = false;
                    // Swaps to the speed button at once, without waiting for the next SetInfo.
                    ALUGUICommon.setGameObjEnable(helpBtn, false);
                    ALUGUICommon.setGameObjEnable(speedBtn, true);
                    // Building requests pass the building uid, type code 0 and the upgrade id
                    // derived from the building's RefData.Id and current level.
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(buildingInfoByUId.BuildingUid, 0, Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(buildingInfoByUId.RefData.Id, buildingInfoByUId.Level));
                }

                break;
            case QueueType.Recruiting:
                break;
            case QueueType.MagicRecruiting:
                break;
            case QueueType.Curing:
                break;
            case QueueType.Science:
                var currentScienceItemModelByRefId = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                if (currentScienceItemModelByRefId != null) {
                    currentScienceItemModelByRefId.CanAskForHelp = false;
                    canAskForHelp = false;
                    ALUGUICommon.setGameObjEnable(helpBtn, false);
                    ALUGUICommon.setGameObjEnable(speedBtn, true);
                    // Science passes type code 1 and its RefData.Id twice; astrology uses 2 and
                    // apparatus uses 3 in the same form.
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(currentScienceItemModelByRefId.RefData.Id, 1, currentScienceItemModelByRefId.RefData.Id);
                }

                break;
            case QueueType.Apparatus:
                var apparatusById = Singleton<ApparatusModel>.instance.GetApparatusById((int)id);
                if (apparatusById != null) {
                    // Same sequence as building and science: clear the model flag, hide help, show
                    // speed, then send.
                    apparatusById.CanAskForHelp = false;
                    canAskForHelp = false;
                    ALUGUICommon.setGameObjEnable(helpBtn, false);
                    ALUGUICommon.setGameObjEnable(speedBtn, true);
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(apparatusById.RefData.Id, 3, apparatusById.RefData.Id);
                }

                break;
            case QueueType.Astrology:
                var currentScienceItemModelByRefId2 = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId((int)id);
                if (currentScienceItemModelByRefId2 != null) {
                    // Clearing the astrology item's flag keeps the else branch of SetInfo from
                    // showing help again for this entry.
                    currentScienceItemModelByRefId2.CanAskForHelp = false;
                    canAskForHelp = false;
                    ALUGUICommon.setGameObjEnable(helpBtn, false);
                    ALUGUICommon.setGameObjEnable(speedBtn, true);
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(currentScienceItemModelByRefId2.RefData.Id, 2, currentScienceItemModelByRefId2.RefData.Id);
                }

                break;
        }
    }
}
}
