// Generated-style pushers that the wraps and bridges call (translator.Push<Type>): one per enum or
// struct, each handing the value to the translator (enum values keep one userdata per value).
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class ObjectTranslator
    {
        /// <summary>
        /// Every pusher below has this same shape: it takes the Lua state pointer L and the value,
        /// does no checking or conversion of its own, and forwards both unchanged to PushAny, so
        /// whatever reaches the Lua side is decided there. L must be a live state that the caller
        /// owns, because nothing here validates it. Because the parameter is typed, a caller
        /// holding a different enum needs an explicit cast, since C# never converts one enum type
        /// to another implicitly.
        /// </summary>
        public void PushAutoApplySchedule(RealStatePtr L, AutoApplySchedule val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// The BRIDAVEX-prefixed enums here sit in the global namespace and are separate types from
        /// similarly named ones elsewhere, such as SLGGame.RefData.EnumBuffType beside
        /// BRIDAVEXBuffType. The caller must pick the pusher whose parameter matches the value's
        /// declared type.
        /// </summary>
        public void PushBRIDAVEXActorChgType(RealStatePtr L, BRIDAVEXActorChgType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXActorDataAnalysisType(RealStatePtr L, BRIDAVEXActorDataAnalysisType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXActorLocation(RealStatePtr L, BRIDAVEXActorLocation val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXAnimDirection(RealStatePtr L, BRIDAVEXAnimDirection val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXAppLoginPlatformType(RealStatePtr L, BRIDAVEXAppLoginPlatformType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXAppPayPlatformType(RealStatePtr L, BRIDAVEXAppPayPlatformType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXBattleClickType(RealStatePtr L, BRIDAVEXBattleClickType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXBattleTagType(RealStatePtr L, BRIDAVEXBattleTagType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXBloodBarType(RealStatePtr L, BRIDAVEXBloodBarType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// BRIDAVEXBuffType and SLGGame.RefData.EnumBuffType each have their own pusher, and the
        /// compiler rejects passing one where the other is expected.
        /// </summary>
        public void PushBRIDAVEXBuffType(RealStatePtr L, BRIDAVEXBuffType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXBuildingType(RealStatePtr L, BRIDAVEXBuildingType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXBulletType(RealStatePtr L, BRIDAVEXBulletType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXChatType(RealStatePtr L, BRIDAVEXChatType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXCurrency(RealStatePtr L, BRIDAVEXCurrency val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXDefenseMaterialType(RealStatePtr L, BRIDAVEXDefenseMaterialType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXDifficulty(RealStatePtr L, BRIDAVEXDifficulty val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXDmgType(RealStatePtr L, BRIDAVEXDmgType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXEffectType(RealStatePtr L, BRIDAVEXEffectType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXEventType(RealStatePtr L, BRIDAVEXEventType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXHandleType(RealStatePtr L, BRIDAVEXHandleType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXHeroState(RealStatePtr L, BRIDAVEXHeroState val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXHitMaterialType(RealStatePtr L, BRIDAVEXHitMaterialType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// BRIDAVEXItemType has a separate counterpart, SLGGame.RefData.EnumItemType, which is
        /// pushed by PushSLGGameRefDataEnumItemType further down.
        /// </summary>
        public void PushBRIDAVEXItemType(RealStatePtr L, BRIDAVEXItemType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXItemUseType(RealStatePtr L, BRIDAVEXItemUseType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXJudgeChar(RealStatePtr L, BRIDAVEXJudgeChar val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXMapRemark(RealStatePtr L, BRIDAVEXMapRemark val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXMivitoPHPEventIndex(RealStatePtr L, BRIDAVEXMivitoPHPEventIndex val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXModelType(RealStatePtr L, BRIDAVEXModelType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXOperationBattleTagType(RealStatePtr L, BRIDAVEXOperationBattleTagType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXOperationGridType(RealStatePtr L, BRIDAVEXOperationGridType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXOperationType(RealStatePtr L, BRIDAVEXOperationType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXPingState(RealStatePtr L, BRIDAVEXPingState val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXPopulationStepType(RealStatePtr L, BRIDAVEXPopulationStepType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXRefreshType(RealStatePtr L, BRIDAVEXRefreshType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXRelationType(RealStatePtr L, BRIDAVEXRelationType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXResourceDataAnalysisType(RealStatePtr L, BRIDAVEXResourceDataAnalysisType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXResourceTipType(RealStatePtr L, BRIDAVEXResourceTipType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXRewardDropType(RealStatePtr L, BRIDAVEXRewardDropType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXSceneType(RealStatePtr L, BRIDAVEXSceneType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXServerState(RealStatePtr L, BRIDAVEXServerState val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// BRIDAVEXShopType and SLGGame.RefData.EnumShopType are distinct types, so each has its
        /// own pusher.
        /// </summary>
        public void PushBRIDAVEXShopType(RealStatePtr L, BRIDAVEXShopType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXSkillTrackingMethod(RealStatePtr L, BRIDAVEXSkillTrackingMethod val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXStorageSizeType(RealStatePtr L, BRIDAVEXStorageSizeType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTeamBoolType(RealStatePtr L, BRIDAVEXTeamBoolType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTeamConditionType(RealStatePtr L, BRIDAVEXTeamConditionType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTeamState(RealStatePtr L, BRIDAVEXTeamState val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTeamSurrenderState(RealStatePtr L, BRIDAVEXTeamSurrenderState val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTeamVariableType(RealStatePtr L, BRIDAVEXTeamVariableType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTipType(RealStatePtr L, BRIDAVEXTipType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXTutorialEffectDragWndType(RealStatePtr L, BRIDAVEXTutorialEffectDragWndType val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXUserState(RealStatePtr L, BRIDAVEXUserState val)
        {
            PushAny(L, val);
        }
        
        public void PushBRIDAVEXVariableCalType(RealStatePtr L, BRIDAVEXVariableCalType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// The type name is used exactly as declared, so the method name carries the same spelling,
        /// ERefrshStartRefer, and callers must match it.
        /// </summary>
        public void PushERefrshStartRefer(RealStatePtr L, ERefrshStartRefer val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// EWCGABActionRes and EWCGAIActionRes differ only in one letter of the prefix, but they
        /// are different types and each needs its own pusher.
        /// </summary>
        public void PushEWCGABActionRes(RealStatePtr L, EWCGABActionRes val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGABActionType(RealStatePtr L, EWCGABActionType val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGABConditionType(RealStatePtr L, EWCGABConditionType val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGABTriggerType(RealStatePtr L, EWCGABTriggerType val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGABVariableType(RealStatePtr L, EWCGABVariableType val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGAIActionRes(RealStatePtr L, EWCGAIActionRes val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGGUIDungeonType(RealStatePtr L, EWCGGUIDungeonType val)
        {
            PushAny(L, val);
        }
        
        public void PushEWCGLSGameClientType(RealStatePtr L, EWCGLSGameClientType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// For a type inside a namespace, the method name is Push followed by the full type name
        /// with the dots removed. For example, GarvaFen.ALLogLevel becomes PushGarvaFenALLogLevel.
        /// </summary>
        public void PushGarvaFenALCharacterMoveStateType(RealStatePtr L, GarvaFen.ALCharacterMoveStateType val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenALGUIListLayoutStyle(RealStatePtr L, GarvaFen.ALGUIListLayoutStyle val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenALLogLevel(RealStatePtr L, GarvaFen.ALLogLevel val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenAdditionLifeType(RealStatePtr L, GarvaFen.AdditionLifeType val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenAdditionPositionType(RealStatePtr L, GarvaFen.AdditionPositionType val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenAdditionTimeType(RealStatePtr L, GarvaFen.AdditionTimeType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// This BRIDAVEXPlatType lives in GarvaFen, unlike the global BRIDAVEX types above, so its
        /// pusher name carries the GarvaFen prefix.
        /// </summary>
        public void PushGarvaFenBRIDAVEXPlatType(RealStatePtr L, GarvaFen.BRIDAVEXPlatType val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenClientStat(RealStatePtr L, GarvaFen.ClientStat val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenCreatureActionLayer(RealStatePtr L, GarvaFen.CreatureActionLayer val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenDisconnectReason(RealStatePtr L, GarvaFen.DisconnectReason val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenDownloadErrorType(RealStatePtr L, GarvaFen.DownloadErrorType val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenEALCameraTimingTransMoveState(RealStatePtr L, GarvaFen.EALCameraTimingTransMoveState val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenEALGUIOpButtonType(RealStatePtr L, GarvaFen.EALGUIOpButtonType val)
        {
            PushAny(L, val);
        }
        
        public void PushGarvaFenEALUIWndLayer(RealStatePtr L, GarvaFen.EALUIWndLayer val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// Every namespace level is folded into the name. For example,
        /// GooglePlayGames.BasicApi.Events.EventVisibility gives
        /// PushGooglePlayGamesBasicApiEventsEventVisibility, as shown a few methods below.
        /// </summary>
        public void PushGooglePlayGamesBasicApiCommonStatusCodes(RealStatePtr L, GooglePlayGames.BasicApi.CommonStatusCodes val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiDataSource(RealStatePtr L, GooglePlayGames.BasicApi.DataSource val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiEventsEventVisibility(RealStatePtr L, GooglePlayGames.BasicApi.Events.EventVisibility val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiGravity(RealStatePtr L, GooglePlayGames.BasicApi.Gravity val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiLeaderboardCollection(RealStatePtr L, GooglePlayGames.BasicApi.LeaderboardCollection val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiLeaderboardStart(RealStatePtr L, GooglePlayGames.BasicApi.LeaderboardStart val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiLeaderboardTimeSpan(RealStatePtr L, GooglePlayGames.BasicApi.LeaderboardTimeSpan val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// The nested Nearby namespace is kept in the name, so InitializationStatus becomes
        /// PushGooglePlayGamesBasicApiNearbyInitializationStatus.
        /// </summary>
        public void PushGooglePlayGamesBasicApiNearbyInitializationStatus(RealStatePtr L, GooglePlayGames.BasicApi.Nearby.InitializationStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiResponseStatus(RealStatePtr L, GooglePlayGames.BasicApi.ResponseStatus val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// The SavedGame sub-namespace appears in the name, and the type SavedGameRequestStatus
        /// repeats "SavedGame" a second time in the pusher below it.
        /// </summary>
        public void PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(RealStatePtr L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(RealStatePtr L, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(RealStatePtr L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiUIStatus(RealStatePtr L, GooglePlayGames.BasicApi.UIStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiVideoCaptureMode(RealStatePtr L, GooglePlayGames.BasicApi.VideoCaptureMode val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiVideoCaptureOverlayState(RealStatePtr L, GooglePlayGames.BasicApi.VideoCaptureOverlayState val)
        {
            PushAny(L, val);
        }
        
        public void PushGooglePlayGamesBasicApiVideoQualityLevel(RealStatePtr L, GooglePlayGames.BasicApi.VideoQualityLevel val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// MapElement and MapObjectElement are global types, distinct from
        /// SLGGame.RefData.EnumMapElement and EnumMapObjectElement, which have their own pushers.
        /// </summary>
        public void PushMapElement(RealStatePtr L, MapElement val)
        {
            PushAny(L, val);
        }
        
        public void PushMapElementLevel(RealStatePtr L, MapElementLevel val)
        {
            PushAny(L, val);
        }
        
        public void PushMapObjectElement(RealStatePtr L, MapObjectElement val)
        {
            PushAny(L, val);
        }
        
        public void PushMivitoPurchaseEvent(RealStatePtr L, MivitoPurchaseEvent val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// Short namespaces follow the same rule. RVO.AgentMask gives PushRVOAgentMask, and
        /// SG.PoolInflationType gives PushSGPoolInflationType.
        /// </summary>
        public void PushRVOAgentMask(RealStatePtr L, RVO.AgentMask val)
        {
            PushAny(L, val);
        }
        
        public void PushSGPoolInflationType(RealStatePtr L, SG.PoolInflationType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// SLGBattle.BRIDAVEXSpecialHurtTipType is in SLGBattle rather than the global namespace,
        /// so it is pushed only through this method and not through any global BRIDAVEX pusher.
        /// </summary>
        public void PushSLGBattleBRIDAVEXSpecialHurtTipType(RealStatePtr L, SLGBattle.BRIDAVEXSpecialHurtTipType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGBattleBattleProces(RealStatePtr L, SLGBattle.BattleProces val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGBattleBattleState(RealStatePtr L, SLGBattle.BattleState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGBattleComp(RealStatePtr L, SLGBattle.Comp val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGBattleHeroSkillState(RealStatePtr L, SLGBattle.HeroSkillState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGBattlePlayerSkillState(RealStatePtr L, SLGBattle.PlayerSkillState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGBattlePrepareState(RealStatePtr L, SLGBattle.PrepareState val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// This name is PushSLGBuildingAreaColorType even though the type sits in SLGGame, so
        /// applying the namespace-plus-type rule would not produce it. Callers must use this exact
        /// name.
        /// </summary>
        public void PushSLGBuildingAreaColorType(RealStatePtr L, SLGGame.SLGBuildingAreaColorType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// From here on the SLGGame namespace is spelled into each name. For example,
        /// SLGGame.ActivationStatus becomes PushSLGGameActivationStatus.
        /// </summary>
        public void PushSLGGameActivationStatus(RealStatePtr L, SLGGame.ActivationStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameActor2DAnimState(RealStatePtr L, SLGGame.Actor2DAnimState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameArmyBuildingState(RealStatePtr L, SLGGame.ArmyBuildingState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameArtifactViewType(RealStatePtr L, SLGGame.ArtifactViewType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameBRIDAVEXNoticeContentType(RealStatePtr L, SLGGame.BRIDAVEXNoticeContentType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameBookmarksType(RealStatePtr L, SLGGame.BookmarksType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameBuildingBubbleType(RealStatePtr L, SLGGame.BuildingBubbleType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameBuildingPropertyType(RealStatePtr L, SLGGame.BuildingPropertyType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// SLGGame.ChatChannel, ChatClickType and ChatType are separate from the global
        /// BRIDAVEXChatType and from each other, so the static type of the value selects the
        /// pusher.
        /// </summary>
        public void PushSLGGameChatChannel(RealStatePtr L, SLGGame.ChatChannel val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameChatClickType(RealStatePtr L, SLGGame.ChatClickType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameChatType(RealStatePtr L, SLGGame.ChatType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameCityBuildingMapType(RealStatePtr L, SLGGame.CityBuildingMapType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameCityBuildingState(RealStatePtr L, SLGGame.CityBuildingState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameCityHegemonyState(RealStatePtr L, SLGGame.CityHegemonyState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameCityMapUnlockState(RealStatePtr L, SLGGame.CityMapUnlockState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameDLMapPos(RealStatePtr L, SLGGame.DLMapPos val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameEArmsType(RealStatePtr L, SLGGame.EArmsType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameESLGActorState(RealStatePtr L, SLGGame.ESLGActorState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameEquipUsageType(RealStatePtr L, SLGGame.EquipUsageType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameGoalsStatus(RealStatePtr L, SLGGame.GoalsStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameGuildDonateType(RealStatePtr L, SLGGame.GuildDonateType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameGuildGiftEnum(RealStatePtr L, SLGGame.GuildGiftEnum val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameGuildGiftState(RealStatePtr L, SLGGame.GuildGiftState val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// SLGGame.GuildJob and SLGGame.RefData.EnumGuildJob are different types, so the second one
        /// is pushed by PushSLGGameRefDataEnumGuildJob.
        /// </summary>
        public void PushSLGGameGuildJob(RealStatePtr L, SLGGame.GuildJob val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameGuildMemberSortType(RealStatePtr L, SLGGame.GuildMemberSortType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// This pusher sits out of alphabetical order. That has no effect, because each method is
        /// reached by its name and not by its position.
        /// </summary>
        public void PushSLGGameLeaderBoardType(RealStatePtr L, SLGGame.LeaderBoardType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameGuildTogType(RealStatePtr L, SLGGame.GuildTogType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameHeroFateNumType(RealStatePtr L, SLGGame.HeroFateNumType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameHeroInfoTogType(RealStatePtr L, SLGGame.HeroInfoTogType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameItemTogType(RealStatePtr L, SLGGame.ItemTogType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameMailMainType(RealStatePtr L, SLGGame.MailMainType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameMarchFightResultEnum(RealStatePtr L, SLGGame.MarchFightResultEnum val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameMarchingPathType(RealStatePtr L, SLGGame.MarchingPathType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameMarchingStatus(RealStatePtr L, SLGGame.MarchingStatus val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameNoneGuildTogType(RealStatePtr L, SLGGame.NoneGuildTogType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGamePlayerCityRelation(RealStatePtr L, SLGGame.PlayerCityRelation val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGamePosShareType(RealStatePtr L, SLGGame.PosShareType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGamePriceExchangeType(RealStatePtr L, SLGGame.PriceExchangeType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameQueueType(RealStatePtr L, SLGGame.QueueType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRadarSearchType(RealStatePtr L, SLGGame.RadarSearchType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRadarShowRuleType(RealStatePtr L, SLGGame.RadarShowRuleType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRadarSortType(RealStatePtr L, SLGGame.RadarSortType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRechargeGiftBagListWndTabType(RealStatePtr L, SLGGame.RechargeGiftBagListWndTabType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRecycleType(RealStatePtr L, SLGGame.RecycleType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// Types in SLGGame.RefData add "RefData" to the name. For example, EnumAITriggerType
        /// becomes PushSLGGameRefDataEnumAITriggerType.
        /// </summary>
        public void PushSLGGameRefDataEnumAITriggerType(RealStatePtr L, SLGGame.RefData.EnumAITriggerType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActivityAltarType(RealStatePtr L, SLGGame.RefData.EnumActivityAltarType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActivitySumary(RealStatePtr L, SLGGame.RefData.EnumActivitySumary val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActivityType(RealStatePtr L, SLGGame.RefData.EnumActivityType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActorCampType(RealStatePtr L, SLGGame.RefData.EnumActorCampType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActorType(RealStatePtr L, SLGGame.RefData.EnumActorType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAltarType(RealStatePtr L, SLGGame.RefData.EnumAltarType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// DrawTimesType is in SLGGame, not SLGGame.RefData, so its name has no RefData part
        /// despite sitting among the RefData pushers.
        /// </summary>
        public void PushSLGGameDrawTimesType(RealStatePtr L, SLGGame.DrawTimesType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAppAttribute(RealStatePtr L, SLGGame.RefData.EnumAppAttribute val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAppType(RealStatePtr L, SLGGame.RefData.EnumAppType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumArmyKindType(RealStatePtr L, SLGGame.RefData.EnumArmyKindType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumArtifactAccess(RealStatePtr L, SLGGame.RefData.EnumArtifactAccess val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAttribute(RealStatePtr L, SLGGame.RefData.EnumAttribute val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBarracksType(RealStatePtr L, SLGGame.RefData.EnumBarracksType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBattleReport(RealStatePtr L, SLGGame.RefData.EnumBattleReport val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBattleType(RealStatePtr L, SLGGame.RefData.EnumBattleType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuffAdditionType(RealStatePtr L, SLGGame.RefData.EnumBuffAdditionType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuffEffectType(RealStatePtr L, SLGGame.RefData.EnumBuffEffectType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuffSuperpositionRule(RealStatePtr L, SLGGame.RefData.EnumBuffSuperpositionRule val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuffType(RealStatePtr L, SLGGame.RefData.EnumBuffType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuffValueType(RealStatePtr L, SLGGame.RefData.EnumBuffValueType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuildAttributeType(RealStatePtr L, SLGGame.RefData.EnumBuildAttributeType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuildBuffType(RealStatePtr L, SLGGame.RefData.EnumBuildBuffType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBuildingType(RealStatePtr L, SLGGame.RefData.EnumBuildingType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBulletType(RealStatePtr L, SLGGame.RefData.EnumBulletType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumCityType(RealStatePtr L, SLGGame.RefData.EnumCityType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumDungeonsType(RealStatePtr L, SLGGame.RefData.EnumDungeonsType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumETRelationType(RealStatePtr L, SLGGame.RefData.EnumETRelationType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumEquipSlot(RealStatePtr L, SLGGame.RefData.EnumEquipSlot val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumFunctionType(RealStatePtr L, SLGGame.RefData.EnumFunctionType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumGiftType(RealStatePtr L, SLGGame.RefData.EnumGiftType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumGoodsType(RealStatePtr L, SLGGame.RefData.EnumGoodsType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumGrandMapTitleType(RealStatePtr L, SLGGame.RefData.EnumGrandMapTitleType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumGuildJob(RealStatePtr L, SLGGame.RefData.EnumGuildJob val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumHegemonyAreaType(RealStatePtr L, SLGGame.RefData.EnumHegemonyAreaType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumHeroAttackType(RealStatePtr L, SLGGame.RefData.EnumHeroAttackType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumHeroModelType(RealStatePtr L, SLGGame.RefData.EnumHeroModelType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumHeroQuality(RealStatePtr L, SLGGame.RefData.EnumHeroQuality val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumHeroScoreType(RealStatePtr L, SLGGame.RefData.EnumHeroScoreType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumHeroType(RealStatePtr L, SLGGame.RefData.EnumHeroType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumImmuneEffectType(RealStatePtr L, SLGGame.RefData.EnumImmuneEffectType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumItemButton(RealStatePtr L, SLGGame.RefData.EnumItemButton val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumItemType(RealStatePtr L, SLGGame.RefData.EnumItemType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumLimitType(RealStatePtr L, SLGGame.RefData.EnumLimitType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMainTaskType(RealStatePtr L, SLGGame.RefData.EnumMainTaskType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMapElement(RealStatePtr L, SLGGame.RefData.EnumMapElement val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMapObjectElement(RealStatePtr L, SLGGame.RefData.EnumMapObjectElement val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMasterSkillType(RealStatePtr L, SLGGame.RefData.EnumMasterSkillType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMode(RealStatePtr L, SLGGame.RefData.EnumMode val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMonsterRank(RealStatePtr L, SLGGame.RefData.EnumMonsterRank val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMonsterType(RealStatePtr L, SLGGame.RefData.EnumMonsterType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumMoveType(RealStatePtr L, SLGGame.RefData.EnumMoveType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumParryType(RealStatePtr L, SLGGame.RefData.EnumParryType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumPassiveEffectType(RealStatePtr L, SLGGame.RefData.EnumPassiveEffectType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumPlayerBuffValueType(RealStatePtr L, SLGGame.RefData.EnumPlayerBuffValueType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumProduceType(RealStatePtr L, SLGGame.RefData.EnumProduceType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumPubTaskQuality(RealStatePtr L, SLGGame.RefData.EnumPubTaskQuality val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumPubTaskRequire(RealStatePtr L, SLGGame.RefData.EnumPubTaskRequire val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumPushLag(RealStatePtr L, SLGGame.RefData.EnumPushLag val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumPushType(RealStatePtr L, SLGGame.RefData.EnumPushType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumQuality(RealStatePtr L, SLGGame.RefData.EnumQuality val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumRangePos(RealStatePtr L, SLGGame.RefData.EnumRangePos val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumRangeType(RealStatePtr L, SLGGame.RefData.EnumRangeType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumRequireType(RealStatePtr L, SLGGame.RefData.EnumRequireType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSciencePlusType(RealStatePtr L, SLGGame.RefData.EnumSciencePlusType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumScienceType(RealStatePtr L, SLGGame.RefData.EnumScienceType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumShieldValueType(RealStatePtr L, SLGGame.RefData.EnumShieldValueType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumShopType(RealStatePtr L, SLGGame.RefData.EnumShopType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSignType(RealStatePtr L, SLGGame.RefData.EnumSignType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSkillCamp(RealStatePtr L, SLGGame.RefData.EnumSkillCamp val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSkillEffectTarType(RealStatePtr L, SLGGame.RefData.EnumSkillEffectTarType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSkillRange(RealStatePtr L, SLGGame.RefData.EnumSkillRange val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSkillScene(RealStatePtr L, SLGGame.RefData.EnumSkillScene val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSkillTarget(RealStatePtr L, SLGGame.RefData.EnumSkillTarget val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSkillTriggerType(RealStatePtr L, SLGGame.RefData.EnumSkillTriggerType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSource(RealStatePtr L, SLGGame.RefData.EnumSource val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumSpeedUpType(RealStatePtr L, SLGGame.RefData.EnumSpeedUpType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumTagType(RealStatePtr L, SLGGame.RefData.EnumTagType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumTaskType(RealStatePtr L, SLGGame.RefData.EnumTaskType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumUIType(RealStatePtr L, SLGGame.RefData.EnumUIType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumUnitType(RealStatePtr L, SLGGame.RefData.EnumUnitType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumUnlockType(RealStatePtr L, SLGGame.RefData.EnumUnlockType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// The pushers return to plain SLGGame types here, so the names drop RefData again.
        /// </summary>
        public void PushSLGGameReportAttackType(RealStatePtr L, SLGGame.ReportAttackType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSLGLockFuncType(RealStatePtr L, SLGGame.SLGLockFuncType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSLGTutorialConditionType(RealStatePtr L, SLGGame.SLGTutorialConditionType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSLGTutorialEffectType(RealStatePtr L, SLGGame.SLGTutorialEffectType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSLGTutorialNoticeRectType(RealStatePtr L, SLGGame.SLGTutorialNoticeRectType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSLGTutorialStepConditionType(RealStatePtr L, SLGGame.SLGTutorialStepConditionType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSLGUIViewType(RealStatePtr L, SLGGame.SLGUIViewType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSlgMsgType(RealStatePtr L, SLGGame.SlgMsgType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSpecialActorType(RealStatePtr L, SLGGame.SpecialActorType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSpeedWinType(RealStatePtr L, SLGGame.SpeedWinType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameStatisticsType(RealStatePtr L, SLGGame.StatisticsType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameStrengthClientType(RealStatePtr L, SLGGame.StrengthClientType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameStrengthType(RealStatePtr L, SLGGame.StrengthType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSysMailSubType(RealStatePtr L, SLGGame.SysMailSubType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameTaskStatusType(RealStatePtr L, SLGGame.TaskStatusType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameTeamEditType(RealStatePtr L, SLGGame.TeamEditType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameTeamType(RealStatePtr L, SLGGame.TeamType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameTimerTypeEnum(RealStatePtr L, SLGGame.TimerTypeEnum val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameUEWCGUISceneLoginViewEnum(RealStatePtr L, SLGGame.UEWCGUISceneLoginViewEnum val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameUGUISide(RealStatePtr L, SLGGame.UGUISide val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameViewMarchingType(RealStatePtr L, SLGGame.ViewMarchingType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWallItemType(RealStatePtr L, SLGGame.WallItemType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldCityBattleType(RealStatePtr L, SLGGame.WorldCityBattleType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldCityState(RealStatePtr L, SLGGame.WorldCityState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldMapMenuResType(RealStatePtr L, SLGGame.WorldMapMenuResType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldMapMenuType(RealStatePtr L, SLGGame.WorldMapMenuType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldMapResState(RealStatePtr L, SLGGame.WorldMapResState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldShieldType(RealStatePtr L, SLGGame.WorldShieldType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// Types in the global namespace get only the Push prefix. For example, SLGStageType
        /// becomes PushSLGStageType.
        /// </summary>
        public void PushSLGStageType(RealStatePtr L, SLGStageType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGUISceneType(RealStatePtr L, SLGUISceneType val)
        {
            PushAny(L, val);
        }
        
        public void PushTutorialMoveMaskElementType(RealStatePtr L, TutorialMoveMaskElementType val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// UnityEngine.Bounds, Color, Ray, Vector2 and Vector3 are structs taken by value, so val
        /// is the caller's copy at call time. Changes the caller makes to its own variable
        /// afterwards do not affect what is handed to PushAny.
        /// </summary>
        public void PushUnityEngineBounds(RealStatePtr L, UnityEngine.Bounds val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineColor(RealStatePtr L, UnityEngine.Color val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEnginePlayMode(RealStatePtr L, UnityEngine.PlayMode val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineRay(RealStatePtr L, UnityEngine.Ray val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineVector2(RealStatePtr L, UnityEngine.Vector2 val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineVector3(RealStatePtr L, UnityEngine.Vector3 val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// Unity.Networking is a different namespace from UnityEngine, which gives the prefix
        /// PushUnityNetworking rather than PushUnityEngine.
        /// </summary>
        public void PushUnityNetworkingBackgroundDownloadPolicy(RealStatePtr L, Unity.Networking.BackgroundDownloadPolicy val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityNetworkingBackgroundDownloadStatus(RealStatePtr L, Unity.Networking.BackgroundDownloadStatus val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// Both the namespace Valkyrie.VPaint and the type name contain VPaint, so the name repeats
        /// it, as in PushValkyrieVPaintVPaintActionType.
        /// </summary>
        public void PushValkyrieVPaintVPaintActionType(RealStatePtr L, Valkyrie.VPaint.VPaintActionType val)
        {
            PushAny(L, val);
        }
        
        public void PushValkyrieVPaintVPaintBlendMode(RealStatePtr L, Valkyrie.VPaint.VPaintBlendMode val)
        {
            PushAny(L, val);
        }
        
        /// <summary>
        /// These types belong to XLua itself. The name still starts with PushXLua because the full
        /// type name is used, even though this class shares that namespace.
        /// </summary>
        public void PushXLuaGenFlag(RealStatePtr L, XLua.GenFlag val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaHotfixFlag(RealStatePtr L, XLua.HotfixFlag val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaLuaGCOptions(RealStatePtr L, XLua.LuaGCOptions val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaLuaTypes(RealStatePtr L, XLua.LuaTypes val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaOptimizeFlag(RealStatePtr L, XLua.OptimizeFlag val)
        {
            PushAny(L, val);
        }
        
    }
}
