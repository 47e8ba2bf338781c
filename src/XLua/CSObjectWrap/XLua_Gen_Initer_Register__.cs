/*
 * Builds, for xLua's ObjectTranslator, the table that links each C# type reachable from Lua script
 * to the wrap class whose __Register method sets it up, and adds the bridges that let a Lua table
 * stand in for two interfaces. The static constructor gives Init to LuaEnv.AddIniter. From then
 * on, each Lua environment that runs its initers calls Init with its own translator. Init runs
 * wrapInit0 through wrapInit9 in order and then adds two interface bridge creators. Each
 * DelayWrapLoader call only records a type and its __Register method, so no wrap runs while Init
 * is working, and the order of entries carries no dependency.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// All members are static, and the class keeps no fields. The only work done outside Init is
    /// the one-time hookup in the static constructor, so nothing here has to be created, reset or
    /// disposed.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
		
		/// <summary>
		/// C# runs a static constructor at most once, just before the class is first used. Init
		/// therefore enters the LuaEnv initer list a single time, however many environments are
		/// created afterwards.
		/// </summary>
		static XLua_Gen_Initer_Register__()
		{
		    // Init has the initer shape, taking an environment and that environment's translator.
		    // Each LuaEnv therefore gets its own set of entries in its own translator instead of
		    // sharing one table with other environments.
		    LuaEnv.AddIniter(Init);
		}
		
		
        
        /// <summary>
        /// First batch: the root types object and string, UnityEngine.Object, Unity value types
        /// such as the vectors, Quaternion, Color, Ray, Bounds and Rect, scene, asset and rendering
        /// classes, List&lt;int&gt;, DateTime and the UGUI Button. Every call takes a Type as key
        /// and a __Register method group, which converts to the translator's loader delegate.
        /// Nothing reaches Lua until that loader is invoked.
        /// </summary>
        static void wrapInit0(LuaEnv luaenv, ObjectTranslator translator)
        {			
			// The key is the exact runtime Type. The object entry covers the members of
			// System.Object itself; it does not stand in for any type below, each of which has its
			// own entry.
			translator.DelayWrapLoader(typeof(object), SystemObjectWrap.__Register);
			// The full name is written out because this file imports both UnityEngine and System,
			// and each declares a type named Object. A bare Object here would be ambiguous and
			// would not compile.
			translator.DelayWrapLoader(typeof(UnityEngine.Object), UnityEngineObjectWrap.__Register);
			// The C# keyword string names System.String, which is why the wrap class is named
			// SystemStringWrap and not after the keyword.
			translator.DelayWrapLoader(typeof(string), SystemStringWrap.__Register);
			// Vector2, Vector3 and Vector4 are separate structs, each with its own Type. A lookup
			// for one of them never falls through to another's wrap, so each needs its own entry.
			translator.DelayWrapLoader(typeof(UnityEngine.Vector2), UnityEngineVector2Wrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Vector3), UnityEngineVector3Wrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Vector4), UnityEngineVector4Wrap.__Register);
			// Quaternion and Color are structs as well and follow the same one-entry-per-type
			// pattern as the vectors.
			translator.DelayWrapLoader(typeof(UnityEngine.Quaternion), UnityEngineQuaternionWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Color), UnityEngineColorWrap.__Register);
			// Ray and Ray2D, registered a few entries apart, are distinct types. Script holding a
			// Ray2D uses only the Ray2D wrap.
			translator.DelayWrapLoader(typeof(UnityEngine.Ray), UnityEngineRayWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Bounds), UnityEngineBoundsWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Ray2D), UnityEngineRay2DWrap.__Register);
			// Time, Resources, Mathf, Debug, Application, Screen, SystemInfo and Input are reached
			// through their static members. Their wraps expose those members under the type's
			// name.
			translator.DelayWrapLoader(typeof(UnityEngine.Time), UnityEngineTimeWrap.__Register);
			// GameObject, Component, Behaviour, Transform and MonoBehaviour form an inheritance
			// chain, yet each has its own entry. Keys are exact types, so one wrap does not stand
			// in for a base or a derived type's entry.
			translator.DelayWrapLoader(typeof(UnityEngine.GameObject), UnityEngineGameObjectWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Component), UnityEngineComponentWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Behaviour), UnityEngineBehaviourWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Transform), UnityEngineTransformWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Resources), UnityEngineResourcesWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.TextAsset), UnityEngineTextAssetWrap.__Register);
			// Keyframe is a struct used with AnimationCurve, and the two get separate entries.
			// Animation, AnimationCurve and AnimationClip are likewise three unrelated keys even
			// though their names share a stem.
			translator.DelayWrapLoader(typeof(UnityEngine.Keyframe), UnityEngineKeyframeWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Animation), UnityEngineAnimationWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.AnimationCurve), UnityEngineAnimationCurveWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.AnimationClip), UnityEngineAnimationClipWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), UnityEngineMonoBehaviourWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.ParticleSystem), UnityEngineParticleSystemWrap.__Register);
			// SkinnedMeshRenderer is listed before its base Renderer. That order is harmless,
			// because recording an entry runs nothing and each wrap is invoked later on its own.
			translator.DelayWrapLoader(typeof(UnityEngine.SkinnedMeshRenderer), UnityEngineSkinnedMeshRendererWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Renderer), UnityEngineRendererWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.WWW), UnityEngineWWWWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Light), UnityEngineLightWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Mathf), UnityEngineMathfWrap.__Register);
			// Only the closed type List<int> has an entry. A List of any other element type is a
			// different Type and finds nothing here. The wrap name spells the type argument out as
			// System.Int32 and marks the arity with _1_.
			translator.DelayWrapLoader(typeof(System.Collections.Generic.List<int>), SystemCollectionsGenericList_1_SystemInt32_Wrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Debug), UnityEngineDebugWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Application), UnityEngineApplicationWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Screen), UnityEngineScreenWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Animator), UnityEngineAnimatorWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Camera), UnityEngineCameraWrap.__Register);
			// AssetBundle and AsyncOperation sit together here. Each is still its own key, so a
			// maintainer adding related types must add one entry apiece.
			translator.DelayWrapLoader(typeof(UnityEngine.AssetBundle), UnityEngineAssetBundleWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.MeshRenderer), UnityEngineMeshRendererWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.AsyncOperation), UnityEngineAsyncOperationWrap.__Register);
			// Texture and Texture2D are a base class and a derived class. Like the component chain
			// above, each needs its own entry because keys are exact types.
			translator.DelayWrapLoader(typeof(UnityEngine.Texture), UnityEngineTextureWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Texture2D), UnityEngineTexture2DWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Shader), UnityEngineShaderWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Sprite), UnityEngineSpriteWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Rect), UnityEngineRectWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.SystemInfo), UnityEngineSystemInfoWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.ScriptableObject), UnityEngineScriptableObjectWrap.__Register);
			// PlayMode is the first Unity type here whose name suggests an enum. It is registered
			// the same way as the classes and structs, since DelayWrapLoader takes any Type.
			translator.DelayWrapLoader(typeof(UnityEngine.PlayMode), UnityEnginePlayModeWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Font), UnityEngineFontWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Canvas), UnityEngineCanvasWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Input), UnityEngineInputWrap.__Register);
			// DateTime comes from System and is resolved through the System import. The wrap name
			// carries the System prefix so that it matches the type's namespace.
			translator.DelayWrapLoader(typeof(System.DateTime), SystemDateTimeWrap.__Register);
			// UGUI's Button ends this batch; the remaining UGUI widgets follow in wrapInit1. Init
			// calls all batches back to back, so where a type falls between batches has no effect
			// on which types are present.
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Button), UnityEngineUIButtonWrap.__Register);
        }
        
        /// <summary>
        /// Second batch: the remaining UGUI widgets and their nested types, the game's UI interface
        /// and a scheduler, then enums from the Play Games API and from GarvaFen.
        /// </summary>
        static void wrapInit1(LuaEnv luaenv, ObjectTranslator translator)
        {
			// Dropdown and its nested DropdownEvent, OptionData and OptionDataList are four
			// distinct Type objects. Registering Dropdown does not register its nested types,
			// hence four entries. The wrap names join outer and inner names with no separator.
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Dropdown), UnityEngineUIDropdownWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Dropdown.DropdownEvent), UnityEngineUIDropdownDropdownEventWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Dropdown.OptionData), UnityEngineUIDropdownOptionDataWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Dropdown.OptionDataList), UnityEngineUIDropdownOptionDataListWrap.__Register);
			// FontData is not a widget, but it is used by UGUI text components. It still needs its
			// own entry for script to read or set its members.
			translator.DelayWrapLoader(typeof(UnityEngine.UI.FontData), UnityEngineUIFontDataWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Image), UnityEngineUIImageWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Mask), UnityEngineUIMaskWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Toggle), UnityEngineUIToggleWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Scrollbar), UnityEngineUIScrollbarWrap.__Register);
			// ScrollGrid has no namespace in the source. The compiler looks for it in
			// XLua.CSObjectWrap, then XLua, then the global namespace together with the imported
			// UnityEngine, System and System.Collections.Generic. A same-named type in two of
			// those last places would make the reference ambiguous.
			translator.DelayWrapLoader(typeof(ScrollGrid), ScrollGridWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.ScrollRect), UnityEngineUIScrollRectWrap.__Register);
			// Text, Slider, RawImage and the other UGUI types are plain class keys. Their wraps
			// live under the UnityEngineUI prefix, which mirrors the UnityEngine.UI namespace.
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Text), UnityEngineUITextWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Slider), UnityEngineUISliderWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.RawImage), UnityEngineUIRawImageWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.GraphicRaycaster), UnityEngineUIGraphicRaycasterWrap.__Register);
			// BlockingObjects is nested in GraphicRaycaster and so is keyed separately, exactly as
			// the Dropdown nested types are. Its wrap name joins both names.
			translator.DelayWrapLoader(typeof(UnityEngine.UI.GraphicRaycaster.BlockingObjects), UnityEngineUIGraphicRaycasterBlockingObjectsWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.InputField), UnityEngineUIInputFieldWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasScaler), UnityEngineUICanvasScalerWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.RectMask2D), UnityEngineUIRectMask2DWrap.__Register);
			// This wrap lets script use the interface members on C# objects that implement
			// IUIController. The bridge creator added at the end of Init covers the other
			// direction, a Lua table passed where C# expects an IUIController.
			translator.DelayWrapLoader(typeof(SLGGame.IUIController), SLGGameIUIControllerWrap.__Register);
			// AutoApplySchedule is written without a namespace, like ScrollGrid. It is found by
			// the same namespace search, so a same-named type in an imported namespace would break
			// this reference.
			translator.DelayWrapLoader(typeof(AutoApplySchedule), AutoApplyScheduleWrap.__Register);
			// Valkyrie.VPaint is written in full. Its nested namespace becomes the ValkyrieVPaint
			// prefix of the wrap name, following the flattening used throughout.
			translator.DelayWrapLoader(typeof(Valkyrie.VPaint.VPaintBlendMode), ValkyrieVPaintVPaintBlendModeWrap.__Register);
			translator.DelayWrapLoader(typeof(Valkyrie.VPaint.VPaintActionType), ValkyrieVPaintVPaintActionTypeWrap.__Register);
			// The GooglePlayGames.BasicApi types run from here through the SavedGame group. The
			// subnamespaces Events, Nearby and SavedGame each become part of the wrap class name,
			// for example GooglePlayGamesBasicApiSavedGame.
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.CommonStatusCodes), GooglePlayGamesBasicApiCommonStatusCodesWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.DataSource), GooglePlayGamesBasicApiDataSourceWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.ResponseStatus), GooglePlayGamesBasicApiResponseStatusWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.UIStatus), GooglePlayGamesBasicApiUIStatusWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.LeaderboardStart), GooglePlayGamesBasicApiLeaderboardStartWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.LeaderboardTimeSpan), GooglePlayGamesBasicApiLeaderboardTimeSpanWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.LeaderboardCollection), GooglePlayGamesBasicApiLeaderboardCollectionWrap.__Register);
			// VideoCaptureMode, VideoQualityLevel and VideoCaptureOverlayState are three
			// independent keys. Script that needs all three must reach each by its own type.
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.VideoCaptureMode), GooglePlayGamesBasicApiVideoCaptureModeWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.VideoQualityLevel), GooglePlayGamesBasicApiVideoQualityLevelWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.VideoCaptureOverlayState), GooglePlayGamesBasicApiVideoCaptureOverlayStateWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.Gravity), GooglePlayGamesBasicApiGravityWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.Events.EventVisibility), GooglePlayGamesBasicApiEventsEventVisibilityWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.Nearby.InitializationStatus), GooglePlayGamesBasicApiNearbyInitializationStatusWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy), GooglePlayGamesBasicApiSavedGameConflictResolutionStrategyWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus), GooglePlayGamesBasicApiSavedGameSavedGameRequestStatusWrap.__Register);
			translator.DelayWrapLoader(typeof(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus), GooglePlayGamesBasicApiSavedGameSelectUIStatusWrap.__Register);
			// The GarvaFen entries begin here and continue at the start of wrapInit2. The
			// namespace is written in full and carried into each wrap name as the GarvaFen prefix.
			translator.DelayWrapLoader(typeof(GarvaFen.DownloadErrorType), GarvaFenDownloadErrorTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.ClientStat), GarvaFenClientStatWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.DisconnectReason), GarvaFenDisconnectReasonWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.EALCameraTimingTransMoveState), GarvaFenEALCameraTimingTransMoveStateWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.ALGUIListLayoutStyle), GarvaFenALGUIListLayoutStyleWrap.__Register);
			// BRIDAVEXPlatType sits in the GarvaFen namespace, while many other BRIDAVEX names
			// later in the file are global. The namespace, not the prefix, decides which type is
			// meant.
			translator.DelayWrapLoader(typeof(GarvaFen.BRIDAVEXPlatType), GarvaFenBRIDAVEXPlatTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.AdditionLifeType), GarvaFenAdditionLifeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.AdditionPositionType), GarvaFenAdditionPositionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.AdditionTimeType), GarvaFenAdditionTimeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.CreatureActionLayer), GarvaFenCreatureActionLayerWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.RemoveAnimationType), GarvaFenRemoveAnimationTypeWrap.__Register);
			// ALCharacterActionStateType ends this batch. Its siblings ALCharacterMoveStateType
			// and ALCharacterJumpStateType open the next one; splitting them has no effect because
			// all batches run inside one Init call.
			translator.DelayWrapLoader(typeof(GarvaFen.ALCharacterActionStateType), GarvaFenALCharacterActionStateTypeWrap.__Register);
        }
        
        /// <summary>
        /// Third batch: the rest of the GarvaFen enums, compression-library enums, game actor,
        /// platform and shop enums, map element types, background-download enums, and battle and AI
        /// enums.
        /// </summary>
        static void wrapInit2(LuaEnv luaenv, ObjectTranslator translator)
        {
			// The two character state types here complete the GarvaFen character group that began
			// in wrapInit1.
			translator.DelayWrapLoader(typeof(GarvaFen.ALCharacterMoveStateType), GarvaFenALCharacterMoveStateTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.ALCharacterJumpStateType), GarvaFenALCharacterJumpStateTypeWrap.__Register);
			// GUISceneType is global. It is not the same type as SLGUISceneType, registered later,
			// or SLGGame.SLGSceneType, so a value of one cannot be passed where another is
			// declared.
			translator.DelayWrapLoader(typeof(GUISceneType), GUISceneTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.EALUIWndLayer), GarvaFenEALUIWndLayerWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.ALGUIWndPositionSetting), GarvaFenALGUIWndPositionSettingWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.ALGUILengthType), GarvaFenALGUILengthTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.ALGUIBaseMouseStat), GarvaFenALGUIBaseMouseStatWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.EALGUIScrollBarDirection), GarvaFenEALGUIScrollBarDirectionWrap.__Register);
			translator.DelayWrapLoader(typeof(GarvaFen.EALGUIOpButtonType), GarvaFenEALGUIOpButtonTypeWrap.__Register);
			// ALLogLevel is the last GarvaFen entry. The GarvaFen types, from DownloadErrorType
			// onwards, are spread over this batch and the one before it.
			translator.DelayWrapLoader(typeof(GarvaFen.ALLogLevel), GarvaFenALLogLevelWrap.__Register);
			// CommandLineParser is a nested namespace under SevenZip, and SwitchType lives inside
			// it. The wrap name flattens the whole path, as with the Play Games types.
			translator.DelayWrapLoader(typeof(SevenZip.CommandLineParser.SwitchType), SevenZipCommandLineParserSwitchTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SevenZip.CoderPropID), SevenZipCoderPropIDWrap.__Register);
			// BRIDAVEXAnimDirection and BRIDAVEXActorState are global names. Script finds them at
			// the top level, not under any namespace.
			translator.DelayWrapLoader(typeof(BRIDAVEXAnimDirection), BRIDAVEXAnimDirectionWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorState), BRIDAVEXActorStateWrap.__Register);
			// Some simple names recur with different prefixes, such as SLGEffectRangeType here and
			// BRIDAVEXEffectRangeType in a later batch. These are distinct types with distinct wraps,
			// and script must reach each by its own full name.
			translator.DelayWrapLoader(typeof(SLGEffectRangeType), SLGEffectRangeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGBuildingAreaColorType), SLGBuildingAreaColorTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXDeviceOSType), BRIDAVEXDeviceOSTypeWrap.__Register);
			// The login platform type and the pay platform type are separate keys even though
			// their names differ only in the middle word. Each has its own wrap.
			translator.DelayWrapLoader(typeof(BRIDAVEXAppLoginPlatformType), BRIDAVEXAppLoginPlatformTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXAppPayPlatformType), BRIDAVEXAppPayPlatformTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXServerState), BRIDAVEXServerStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXLanguage), BRIDAVEXLanguageWrap.__Register);
			// ShopGoodsStyle, GoodsStateType and RechargeGoodsChannelType all concern goods but
			// are three unrelated keys. Adding a member to one does not change the others' wraps.
			translator.DelayWrapLoader(typeof(BRIDAVEXShopGoodsStyle), BRIDAVEXShopGoodsStyleWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXGoodsStateType), BRIDAVEXGoodsStateTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXRechargeGoodsChannelType), BRIDAVEXRechargeGoodsChannelTypeWrap.__Register);
			// MapObjectElement, MapElement and MapElementLevel are global types. The RefData types
			// EnumMapElement and EnumMapObjectElement, registered in wrapInit4, are different
			// types.
			translator.DelayWrapLoader(typeof(MapObjectElement), MapObjectElementWrap.__Register);
			translator.DelayWrapLoader(typeof(MapElement), MapElementWrap.__Register);
			translator.DelayWrapLoader(typeof(MapElementLevel), MapElementLevelWrap.__Register);
			// Unity.Networking is written out in full because it is not among the imported
			// namespaces. Its two background download types get the UnityNetworking prefix in
			// their wrap names.
			translator.DelayWrapLoader(typeof(Unity.Networking.BackgroundDownloadPolicy), UnityNetworkingBackgroundDownloadPolicyWrap.__Register);
			translator.DelayWrapLoader(typeof(Unity.Networking.BackgroundDownloadStatus), UnityNetworkingBackgroundDownloadStatusWrap.__Register);
			// The EWCGAI types are interleaved with BRIDAVEX ones rather than grouped by prefix.
			// That is harmless, since the order of entries creates no dependency.
			translator.DelayWrapLoader(typeof(EWCGAIActionRes), EWCGAIActionResWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXJudgeChar), BRIDAVEXJudgeCharWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXVariableCalType), BRIDAVEXVariableCalTypeWrap.__Register);
			// SLGBattle enums are reached from script under the SLGBattle namespace, not at the
			// global level where many BRIDAVEX enums sit.
			translator.DelayWrapLoader(typeof(SLGBattle.BattleActorState), SLGBattleBattleActorStateWrap.__Register);
			// SLGBattle.CommandType is separate from the global BRIDAVEXCommandType in wrapInit6.
			// Sharing the word CommandType does not link their wraps.
			translator.DelayWrapLoader(typeof(SLGBattle.CommandType), SLGBattleCommandTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGBattle.BattleActorType), SLGBattleBattleActorTypeWrap.__Register);
			// This type carries a BRIDAVEX prefix but lives in SLGBattle. Its key is the
			// namespaced type, and its wrap name starts with SLGBattle.
			translator.DelayWrapLoader(typeof(SLGBattle.BRIDAVEXSpecialHurtTipType), SLGBattleBRIDAVEXSpecialHurtTipTypeWrap.__Register);
			// SLGGame.ESLGActorState, the global BRIDAVEXActorState and SLGBattle.BattleActorState
			// are three distinct state types. Each has its own wrap.
			translator.DelayWrapLoader(typeof(SLGGame.ESLGActorState), SLGGameESLGActorStateWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGAITarSpecialType), EWCGAITarSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGAIActionType), EWCGAIActionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGAIActionSpecialType), EWCGAIActionSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXEffectTargetType), BRIDAVEXEffectTargetTypeWrap.__Register);
			// EWCGAITarType and EWCGAITarSpecialType are separate keys even though one name
			// extends the other. The same holds for the trigger and action pairs around them.
			translator.DelayWrapLoader(typeof(EWCGAITarType), EWCGAITarTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSingleConditionType), BRIDAVEXSingleConditionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXValueType), BRIDAVEXValueTypeWrap.__Register);
			// EffectGistType is global and unprefixed. The compiler resolves it through the same
			// namespace search as the other bare names.
			translator.DelayWrapLoader(typeof(EffectGistType), EffectGistTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXEffectType), BRIDAVEXEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTarInfoType), BRIDAVEXTarInfoTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGAITriggerType), EWCGAITriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGAITriggerSpecialType), EWCGAITriggerSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXVariableType), BRIDAVEXVariableTypeWrap.__Register);
			// BRIDAVEXDmgType ends this batch. The next one continues with more global BRIDAVEX
			// battle types, starting from HealTarget.
			translator.DelayWrapLoader(typeof(BRIDAVEXDmgType), BRIDAVEXDmgTypeWrap.__Register);
        }
        
        /// <summary>
        /// Fourth batch: HealTarget and a run of global BRIDAVEX battle, team and camp types, then
        /// the first part of the SLGGame.RefData group. That group continues through wrapInit4 and
        /// into wrapInit5.
        /// </summary>
        static void wrapInit3(LuaEnv luaenv, ObjectTranslator translator)
        {
			// HealTarget is a bare global name without the BRIDAVEX prefix. It is found by the
			// namespace search that applies to every unqualified name here.
			translator.DelayWrapLoader(typeof(HealTarget), HealTargetWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXRelationType), BRIDAVEXRelationTypeWrap.__Register);
			// BRIDAVEXMoveType is separate from SLGGame.RefData.EnumMoveType in this same batch.
			// Script must use the one the receiving member declares.
			translator.DelayWrapLoader(typeof(BRIDAVEXMoveType), BRIDAVEXMoveTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXLayer), BRIDAVEXLayerWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXDefenseType), BRIDAVEXDefenseTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXAttackType), BRIDAVEXAttackTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXCampPropertyType), BRIDAVEXCampPropertyTypeWrap.__Register);
			// Resouce is part of the declared name. The typeof operand and the wrap name must
			// match the declared type exactly, or the file will not compile.
			translator.DelayWrapLoader(typeof(BRIDAVEXResouceType), BRIDAVEXResouceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXEffectVariableType), BRIDAVEXEffectVariableTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSpecialVariableType), BRIDAVEXSpecialVariableTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamPropertyType), BRIDAVEXTeamPropertyTypeWrap.__Register);
			// BRIDAVEXCampResouceType is a distinct key from BRIDAVEXResouceType, despite the
			// shared stem.
			translator.DelayWrapLoader(typeof(BRIDAVEXCampResouceType), BRIDAVEXCampResouceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamValueType), BRIDAVEXTeamValueTypeWrap.__Register);
			// All SLGGame.RefData entries are enums. Several of them resemble types elsewhere,
			// such as EnumGuildJob next to SLGGame.GuildJob, or EnumItemType next to
			// SLGGame.ItemType and BRIDAVEXItemType. Each is a different type, so values of one are
			// not interchangeable with another from script.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSource), SLGGameRefDataEnumSourceWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumActivityType), SLGGameRefDataEnumActivityTypeWrap.__Register);
			// Sumary is spelled as the type declares it, and the wrap name repeats that spelling.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumActivitySumary), SLGGameRefDataEnumActivitySumaryWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumActivityAltarType), SLGGameRefDataEnumActivityAltarTypeWrap.__Register);
			// RefData's EnumActorType, the global BRIDAVEXActorType in wrapInit6 and
			// SLGGame.SpecialActorType in wrapInit8 are unrelated keys.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumActorType), SLGGameRefDataEnumActorTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumHeroType), SLGGameRefDataEnumHeroTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumHeroAttackType), SLGGameRefDataEnumHeroAttackTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMoveType), SLGGameRefDataEnumMoveTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumHeroQuality), SLGGameRefDataEnumHeroQualityWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPushType), SLGGameRefDataEnumPushTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPushLag), SLGGameRefDataEnumPushLagWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumUIType), SLGGameRefDataEnumUITypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuildingType), SLGGameRefDataEnumBuildingTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumModelType), SLGGameRefDataEnumModelTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumRequireType), SLGGameRefDataEnumRequireTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuildAttributeType), SLGGameRefDataEnumBuildAttributeTypeWrap.__Register);
			// EnumResourceType is spelled correctly, while the global BRIDAVEXResouceType and
			// SLGGame.ResouceType are not. These are three different types, and the spelling of
			// each must be kept as declared.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumResourceType), SLGGameRefDataEnumResourceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBonusType), SLGGameRefDataEnumBonusTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumAppAttribute), SLGGameRefDataEnumAppAttributeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBarracksType), SLGGameRefDataEnumBarracksTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumDungeonsType), SLGGameRefDataEnumDungeonsTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumLimitType), SLGGameRefDataEnumLimitTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSignType), SLGGameRefDataEnumSignTypeWrap.__Register);
			// EnumAttribute and EnumPlayerAttribute are two keys. Neither wrap covers the other
			// type.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumAttribute), SLGGameRefDataEnumAttributeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPlayerAttribute), SLGGameRefDataEnumPlayerAttributeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumQuality), SLGGameRefDataEnumQualityWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumItemType), SLGGameRefDataEnumItemTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumHeroModelType), SLGGameRefDataEnumHeroModelTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumScienceType), SLGGameRefDataEnumScienceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumCityType), SLGGameRefDataEnumCityTypeWrap.__Register);
			// EnumAITriggerType and EnumSkillTriggerType here are separate from the global
			// EWCGAITriggerType and BRIDAVEXSkillTriggerType registered elsewhere.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumAITriggerType), SLGGameRefDataEnumAITriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSkillTriggerType), SLGGameRefDataEnumSkillTriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPassiveEffectType), SLGGameRefDataEnumPassiveEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSciencePlusType), SLGGameRefDataEnumSciencePlusTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumProduceType), SLGGameRefDataEnumProduceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumFunctionType), SLGGameRefDataEnumFunctionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumArmyKindType), SLGGameRefDataEnumArmyKindTypeWrap.__Register);
			// EnumActorCampType ends this batch; the RefData group resumes at the top of
			// wrapInit4.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumActorCampType), SLGGameRefDataEnumActorCampTypeWrap.__Register);
        }
        
        /// <summary>
        /// Fifth batch: only SLGGame.RefData entries, from buff values through task types. Every
        /// key here is fully qualified, so none of them depends on the namespace search used for
        /// bare names.
        /// </summary>
        static void wrapInit4(LuaEnv luaenv, ObjectTranslator translator)
        {
			// EnumBuffValueType is separate from SLGGame.BuffValueType in wrapInit8 and from
			// EnumPlayerBuffValueType later in this batch.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuffValueType), SLGGameRefDataEnumBuffValueTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBattleReport), SLGGameRefDataEnumBattleReportWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSkillEffectTarType), SLGGameRefDataEnumSkillEffectTarTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumAppType), SLGGameRefDataEnumAppTypeWrap.__Register);
			// EnumBuffEffectType, EnumImmuneEffectType and EnumPassiveEffectType are all separate
			// keys. Each appears once across the batches.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuffEffectType), SLGGameRefDataEnumBuffEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumGiftType), SLGGameRefDataEnumGiftTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumImmuneEffectType), SLGGameRefDataEnumImmuneEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumFunctionOpen), SLGGameRefDataEnumFunctionOpenWrap.__Register);
			// EnumBattleType is a different type from SLGGame.BattleFightType and
			// SLGGame.BattleEffectType, registered later.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBattleType), SLGGameRefDataEnumBattleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumHegemonyAreaType), SLGGameRefDataEnumHegemonyAreaTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumGuildJob), SLGGameRefDataEnumGuildJobWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumEquipSlot), SLGGameRefDataEnumEquipSlotWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumArtifactAccess), SLGGameRefDataEnumArtifactAccessWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumHeroScoreType), SLGGameRefDataEnumHeroScoreTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumAltarType), SLGGameRefDataEnumAltarTypeWrap.__Register);
			// EnumShopType is separate from the global BRIDAVEXShopType in wrapInit6, and
			// EnumGoodsType from BRIDAVEXGoodsStateType in wrapInit2.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumShopType), SLGGameRefDataEnumShopTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumGoodsType), SLGGameRefDataEnumGoodsTypeWrap.__Register);
			// EnumMapElement and EnumMapObjectElement are different types from the global
			// MapElement and MapObjectElement in wrapInit2. Each pair has its own wraps.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMapElement), SLGGameRefDataEnumMapElementWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMapObjectElement), SLGGameRefDataEnumMapObjectElementWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMonsterType), SLGGameRefDataEnumMonsterTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMonsterRank), SLGGameRefDataEnumMonsterRankWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumGrandMapTitleType), SLGGameRefDataEnumGrandMapTitleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumVisitAbility), SLGGameRefDataEnumVisitAbilityWrap.__Register);
			// The two PubTask types here are separate from SLGGame.PubTaskStatusType in wrapInit8.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPubTaskQuality), SLGGameRefDataEnumPubTaskQualityWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPubTaskRequire), SLGGameRefDataEnumPubTaskRequireWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumGuildGoalsType), SLGGameRefDataEnumGuildGoalsTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMode), SLGGameRefDataEnumModeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSpeedUpType), SLGGameRefDataEnumSpeedUpTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumItemButton), SLGGameRefDataEnumItemButtonWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumUnitType), SLGGameRefDataEnumUnitTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMasterSkillType), SLGGameRefDataEnumMasterSkillTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSkillCamp), SLGGameRefDataEnumSkillCampWrap.__Register);
			// EnumSkillRange and EnumRangeType, a few entries below, are separate keys. The
			// existence of one does not register the other.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSkillRange), SLGGameRefDataEnumSkillRangeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSkillTarget), SLGGameRefDataEnumSkillTargetWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSkillScene), SLGGameRefDataEnumSkillSceneWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuildBuffType), SLGGameRefDataEnumBuildBuffTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPlayerBuffValueType), SLGGameRefDataEnumPlayerBuffValueTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumRangeType), SLGGameRefDataEnumRangeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumRangePos), SLGGameRefDataEnumRangePosWrap.__Register);
			// EnumBulletType is separate from the global BRIDAVEXBulletType in wrapInit5. Values
			// cannot be passed from one to the other through the wraps.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBulletType), SLGGameRefDataEnumBulletTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuffAdditionType), SLGGameRefDataEnumBuffAdditionTypeWrap.__Register);
			// EnumBuffType, EnumBuffAdditionType and EnumBuffSuperpositionRule are three keys,
			// apart from the global BRIDAVEXBuffType in wrapInit5.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuffType), SLGGameRefDataEnumBuffTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuffSuperpositionRule), SLGGameRefDataEnumBuffSuperpositionRuleWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumShieldValueType), SLGGameRefDataEnumShieldValueTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumParryType), SLGGameRefDataEnumParryTypeWrap.__Register);
			// EnumDefenseType here and the global BRIDAVEXDefenseType in wrapInit3 are distinct
			// types with distinct wraps.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumDefenseType), SLGGameRefDataEnumDefenseTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumPlayPos), SLGGameRefDataEnumPlayPosWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumETRelationType), SLGGameRefDataEnumETRelationTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumBuffTriggerType), SLGGameRefDataEnumBuffTriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumSfxRangePosType), SLGGameRefDataEnumSfxRangePosTypeWrap.__Register);
			// EnumTaskType ends this batch. The last RefData entries, including EnumMainTaskType,
			// open wrapInit5.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumTaskType), SLGGameRefDataEnumTaskTypeWrap.__Register);
        }
        
        /// <summary>
        /// Sixth batch: the last RefData enums, then the RVO and SLGBattle types, then the global
        /// BRIDAVEX enums.
        /// </summary>
        static void wrapInit5(LuaEnv luaenv, ObjectTranslator translator)
        {
			// These five entries finish the SLGGame.RefData group that began in wrapInit3. Each
			// RefData type appears once across the three batches.
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumTagType), SLGGameRefDataEnumTagTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumMainTaskType), SLGGameRefDataEnumMainTaskTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumUnlockType), SLGGameRefDataEnumUnlockTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumWordColor), SLGGameRefDataEnumWordColorWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RefData.EnumTriggerType), SLGGameRefDataEnumTriggerTypeWrap.__Register);
			// RVO.AgentMask is the one entry from the RVO namespace. Its wrap name flattens the
			// namespace into the RVO prefix.
			translator.DelayWrapLoader(typeof(RVO.AgentMask), RVOAgentMaskWrap.__Register);
			// The SLGBattle types from Comp through BattleState are namespaced, like those
			// registered in wrapInit2.
			translator.DelayWrapLoader(typeof(SLGBattle.Comp), SLGBattleCompWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGBattle.HeroSkillState), SLGBattleHeroSkillStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGBattle.PlayerSkillState), SLGBattlePlayerSkillStateWrap.__Register);
			// Proces is spelled as the type declares it, and the typeof operand and wrap name must
			// keep that spelling.
			translator.DelayWrapLoader(typeof(SLGBattle.BattleProces), SLGBattleBattleProcesWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGBattle.PrepareState), SLGBattlePrepareStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGBattle.BattleState), SLGBattleBattleStateWrap.__Register);
			// The global BRIDAVEX entries begin here and continue through the rest of this batch
			// and much of wrapInit6.
			translator.DelayWrapLoader(typeof(BRIDAVEXUserState), BRIDAVEXUserStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSceneType), BRIDAVEXSceneTypeWrap.__Register);
			// EWCGLSGameClientType and EClientGSLoginType use different prefixes from the BRIDAVEX
			// names around them. They are still plain global keys.
			translator.DelayWrapLoader(typeof(EWCGLSGameClientType), EWCGLSGameClientTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EClientGSLoginType), EClientGSLoginTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXPosState), BRIDAVEXPosStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorOpState), BRIDAVEXActorOpStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXControlState), BRIDAVEXControlStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSkillTriggerType), BRIDAVEXSkillTriggerTypeWrap.__Register);
			// This type and BRIDAVEXEffectRangeSelectPos, just below, are separate keys despite
			// the shared stem.
			translator.DelayWrapLoader(typeof(BRIDAVEXEffectRangeType), BRIDAVEXEffectRangeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXEffectRangeSelectPos), BRIDAVEXEffectRangeSelectPosWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSortCondition), BRIDAVEXSortConditionWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXEffectSpecialType), BRIDAVEXEffectSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXPosEffectType), BRIDAVEXPosEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXPosEffectSpecialType), BRIDAVEXPosEffectSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXCompareResult), BRIDAVEXCompareResultWrap.__Register);
			// WCGPropertyType has neither the EWCG nor the BRIDAVEX prefix. It is a separate
			// global key with its own wrap.
			translator.DelayWrapLoader(typeof(WCGPropertyType), WCGPropertyTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBothConditionType), BRIDAVEXBothConditionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorSpecialType), BRIDAVEXActorSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXMiniMapIconType), BRIDAVEXMiniMapIconTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXQuality), BRIDAVEXQualityWrap.__Register);
			// ItemQuality and BRIDAVEXQuality are separate global types, listed one after the other.
			// Each needs its own wrap.
			translator.DelayWrapLoader(typeof(ItemQuality), ItemQualityWrap.__Register);
			// BRIDAVEXActorUnitType and BRIDAVEXUnitType are two keys. Neither is the RefData
			// EnumUnitType from wrapInit4.
			translator.DelayWrapLoader(typeof(BRIDAVEXActorUnitType), BRIDAVEXActorUnitTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXUnitType), BRIDAVEXUnitTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamTriggerType), BRIDAVEXTeamTriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSpecialConditionType), BRIDAVEXSpecialConditionTypeWrap.__Register);
			// BRIDAVEXCurrency is a global key with its own wrap, in the same way as every other
			// entry here.
			translator.DelayWrapLoader(typeof(BRIDAVEXCurrency), BRIDAVEXCurrencyWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXHandleType), BRIDAVEXHandleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamBoolType), BRIDAVEXTeamBoolTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXPopulationStepType), BRIDAVEXPopulationStepTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBattleTagType), BRIDAVEXBattleTagTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBulletType), BRIDAVEXBulletTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBuffType), BRIDAVEXBuffTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXOperationBattleTagType), BRIDAVEXOperationBattleTagTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorChgType), BRIDAVEXActorChgTypeWrap.__Register);
			// BRIDAVEXModelType is separate from RefData's EnumModelType and EnumHeroModelType.
			translator.DelayWrapLoader(typeof(BRIDAVEXModelType), BRIDAVEXModelTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXHeroState), BRIDAVEXHeroStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamState), BRIDAVEXTeamStateWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamSurrenderState), BRIDAVEXTeamSurrenderStateWrap.__Register);
			// BRIDAVEXPingState ends this batch, and the global BRIDAVEX run continues at the top
			// of wrapInit6.
			translator.DelayWrapLoader(typeof(BRIDAVEXPingState), BRIDAVEXPingStateWrap.__Register);
        }
        
        /// <summary>
        /// Seventh batch: the remaining global BRIDAVEX and game enums, then SLGGame scene and
        /// animation types.
        /// </summary>
        static void wrapInit6(LuaEnv luaenv, ObjectTranslator translator)
        {
			// BRIDAVEXTipType and BRIDAVEXResourceTipType, a few entries below, are separate keys.
			translator.DelayWrapLoader(typeof(BRIDAVEXTipType), BRIDAVEXTipTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXEventType), BRIDAVEXEventTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXOperationGridType), BRIDAVEXOperationGridTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXResourceTipType), BRIDAVEXResourceTipTypeWrap.__Register);
			// BRIDAVEXCommandType is global and distinct from SLGBattle.CommandType in wrapInit2.
			translator.DelayWrapLoader(typeof(BRIDAVEXCommandType), BRIDAVEXCommandTypeWrap.__Register);
			// EWCGGUIBattleActorUIState uses the EWCGGUI prefix, shared later only by
			// EWCGGUIDungeonType. Both are global keys.
			translator.DelayWrapLoader(typeof(EWCGGUIBattleActorUIState), EWCGGUIBattleActorUIStateWrap.__Register);
			translator.DelayWrapLoader(typeof(AttackTargetType), AttackTargetTypeWrap.__Register);
			// TutorialMoveMaskElementType is a bare global name. The compiler finds it by the
			// namespace search used for every unqualified name here.
			translator.DelayWrapLoader(typeof(TutorialMoveMaskElementType), TutorialMoveMaskElementTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorPanelPropertyType), BRIDAVEXActorPanelPropertyTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBloodBarType), BRIDAVEXBloodBarTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorEventType), BRIDAVEXActorEventTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXMiniMapNoticeType), BRIDAVEXMiniMapNoticeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXResourceDataAnalysisType), BRIDAVEXResourceDataAnalysisTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorDataAnalysisType), BRIDAVEXActorDataAnalysisTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBattleClickType), BRIDAVEXBattleClickTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorLocation), BRIDAVEXActorLocationWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXMapRemark), BRIDAVEXMapRemarkWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXOperationType), BRIDAVEXOperationTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXDefenseMaterialType), BRIDAVEXDefenseMaterialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXHitMaterialType), BRIDAVEXHitMaterialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXSkillTrackingMethod), BRIDAVEXSkillTrackingMethodWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGGUIDungeonType), EWCGGUIDungeonTypeWrap.__Register);
			// BRIDAVEXShopType is global and separate from RefData's EnumShopType in wrapInit4.
			translator.DelayWrapLoader(typeof(BRIDAVEXShopType), BRIDAVEXShopTypeWrap.__Register);
			// The EWCGAB types here are separate from the EWCGAI types in wrapInit2, even where
			// the rest of the names match, such as EWCGABActionRes and EWCGAIActionRes.
			translator.DelayWrapLoader(typeof(EWCGABConditionType), EWCGABConditionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamConditionType), BRIDAVEXTeamConditionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGABActionType), EWCGABActionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGABActionRes), EWCGABActionResWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXBuildingType), BRIDAVEXBuildingTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGABTriggerType), EWCGABTriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTeamVariableType), BRIDAVEXTeamVariableTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(EWCGABVariableType), EWCGABVariableTypeWrap.__Register);
			// BRIDAVEXItemType is one of three item type keys, together with SLGGame.ItemType and
			// RefData's EnumItemType. It also has BRIDAVEXItemUseType beside it.
			translator.DelayWrapLoader(typeof(BRIDAVEXItemType), BRIDAVEXItemTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXItemUseType), BRIDAVEXItemUseTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXRefreshType), BRIDAVEXRefreshTypeWrap.__Register);
			// Refrsh is the declared spelling. The typeof operand and wrap name must keep it
			// exactly.
			translator.DelayWrapLoader(typeof(ERefrshStartRefer), ERefrshStartReferWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXDifficulty), BRIDAVEXDifficultyWrap.__Register);
			// BRIDAVEXChatType is global. SLGGame.ChatType, registered in a later batch, is a
			// different type, and script must pick the one the receiving member actually declares.
			translator.DelayWrapLoader(typeof(BRIDAVEXChatType), BRIDAVEXChatTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXRewardDropType), BRIDAVEXRewardDropTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXTutorialEffectDragWndType), BRIDAVEXTutorialEffectDragWndTypeWrap.__Register);
			// SLGStageType is global and differs from SLGGame.SLGGUIStageType, registered a few
			// entries below.
			translator.DelayWrapLoader(typeof(SLGStageType), SLGStageTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXWndType), BRIDAVEXWndTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXActorType), BRIDAVEXActorTypeWrap.__Register);
			// SLGUISceneType is global. It is separate from GUISceneType in wrapInit2 and from
			// SLGGame.SLGSceneType just below.
			translator.DelayWrapLoader(typeof(SLGUISceneType), SLGUISceneTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXClientDataType), BRIDAVEXClientDataTypeWrap.__Register);
			// Cusstom is part of the declared name, and the wrap name repeats that spelling.
			translator.DelayWrapLoader(typeof(BRIDAVEXCusstomGameExchangeClose), BRIDAVEXCusstomGameExchangeCloseWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXFunctionType), BRIDAVEXFunctionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXPlayerParam), BRIDAVEXPlayerParamWrap.__Register);
			// The SLGGame types that begin here run through wrapInit7 and wrapInit8 and into
			// wrapInit9.
			translator.DelayWrapLoader(typeof(SLGGame.Actor2DAnimState), SLGGameActor2DAnimStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.StatisticsType), SLGGameStatisticsTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGGUIStageType), SLGGameSLGGUIStageTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGSceneType), SLGGameSLGSceneTypeWrap.__Register);
        }
        
        /// <summary>
        /// Eighth batch: SLGGame types for animation direction, layers, tutorial conditions and
        /// effects, invasions, settings, chat, city buildings, marching, heroes and guilds.
        /// </summary>
        static void wrapInit7(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(SLGGame.ESLGAnimDirection), SLGGameESLGAnimDirectionWrap.__Register);
			// SLGGame.ESLGLayer is separate from the global BRIDAVEXLayer in wrapInit3. Each has
			// its own wrap.
			translator.DelayWrapLoader(typeof(SLGGame.ESLGLayer), SLGGameESLGLayerWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SlgMsgType), SLGGameSlgMsgTypeWrap.__Register);
			// The tutorial condition types and the tutorial step condition types come as two
			// Common pairs, four keys in all. None of the four wraps covers another.
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialConditionType), SLGGameSLGTutorialConditionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialConditionCommonType), SLGGameSLGTutorialConditionCommonTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialStepConditionType), SLGGameSLGTutorialStepConditionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialStepConditionCommonType), SLGGameSLGTutorialStepConditionCommonTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialEffectType), SLGGameSLGTutorialEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialEffectSpecialType), SLGGameSLGTutorialEffectSpecialTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.InvadeType), SLGGameInvadeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WorldCityBattleType), SLGGameWorldCityBattleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RealSimulateType), SLGGameRealSimulateTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.PlayerSettingType), SLGGamePlayerSettingTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MainUILayout), SLGGameMainUILayoutWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ShareReportSourceType), SLGGameShareReportSourceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildCheckState), SLGGameGuildCheckStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.BookmarksType), SLGGameBookmarksTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.StrengthClientType), SLGGameStrengthClientTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.StrengthType), SLGGameStrengthTypeWrap.__Register);
			// ChatChannel, ChatType and ChatClickType are SLGGame types. SLGGame.ChatType here is
			// not the global BRIDAVEXChatType.
			translator.DelayWrapLoader(typeof(SLGGame.ChatChannel), SLGGameChatChannelWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ChatType), SLGGameChatTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ChatClickType), SLGGameChatClickTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ReportAttackType), SLGGameReportAttackTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CityMapUnlockState), SLGGameCityMapUnlockStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ArmyBuildingState), SLGGameArmyBuildingStateWrap.__Register);
			// CityBuildingState, CityBuildingMapType and CityBuildingType are three keys.
			// ArmyBuildingState, just above, is a fourth.
			translator.DelayWrapLoader(typeof(SLGGame.CityBuildingState), SLGGameCityBuildingStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CityBuildingMapType), SLGGameCityBuildingMapTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CityBuildingType), SLGGameCityBuildingTypeWrap.__Register);
			// SLGGame.ItemType is distinct from BRIDAVEXItemType and from RefData's EnumItemType.
			translator.DelayWrapLoader(typeof(SLGGame.ItemType), SLGGameItemTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.BuildingUnlockType), SLGGameBuildingUnlockTypeWrap.__Register);
			// SLGGame.ResouceType keeps the same spelling as the global BRIDAVEXResouceType, but
			// it is a separate type in another namespace.
			translator.DelayWrapLoader(typeof(SLGGame.ResouceType), SLGGameResouceTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ActorPropertyType), SLGGameActorPropertyTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.TimerTypeEnum), SLGGameTimerTypeEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.BuildingBehavior), SLGGameBuildingBehaviorWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ActivationStatus), SLGGameActivationStatusWrap.__Register);
			// MarchFightResultEnum, MarchingStatus and MarchTypeEnum are separate keys. The Enum
			// suffix is part of two of the names, and the wraps repeat it.
			translator.DelayWrapLoader(typeof(SLGGame.MarchFightResultEnum), SLGGameMarchFightResultEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MarchingStatus), SLGGameMarchingStatusWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MarchTypeEnum), SLGGameMarchTypeEnumWrap.__Register);
			// SLGGame.HeroType is separate from RefData's EnumHeroType. Script must use the type
			// the receiving member declares.
			translator.DelayWrapLoader(typeof(SLGGame.HeroType), SLGGameHeroTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CounterTypeEnum), SLGGameCounterTypeEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MapClickType), SLGGameMapClickTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CreateNameType), SLGGameCreateNameTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.NoneGuildTogType), SLGGameNoneGuildTogTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildTogType), SLGGameGuildTogTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildApplyState), SLGGameGuildApplyStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildApplyMode), SLGGameGuildApplyModeWrap.__Register);
			// SLGGame.GuildJob sits with the other guild types here. It is a different key from
			// RefData's EnumGuildJob.
			translator.DelayWrapLoader(typeof(SLGGame.GuildJob), SLGGameGuildJobWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildResEnum), SLGGameGuildResEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CheckNameResEnum), SLGGameCheckNameResEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.AcceleratedConstruction), SLGGameAcceleratedConstructionWrap.__Register);
			// SLGGame.BattleFightType ends this batch; wrapInit8 continues the SLGGame types.
			translator.DelayWrapLoader(typeof(SLGGame.BattleFightType), SLGGameBattleFightTypeWrap.__Register);
        }
        
        /// <summary>
        /// Ninth batch: more SLGGame types for marching views, tasks, tutorial triggers, rankings,
        /// mail, heroes, teams, login, buildings and guild features, plus one entry from the SG
        /// namespace.
        /// </summary>
        static void wrapInit8(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(SLGGame.ViewMarchingType), SLGGameViewMarchingTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WorldShieldType), SLGGameWorldShieldTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.EffectParseType), SLGGameEffectParseTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.TeamEditType), SLGGameTeamEditTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.DailyRefreshValueType), SLGGameDailyRefreshValueTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SpecialActorType), SLGGameSpecialActorTypeWrap.__Register);
			// PubTaskStatusType and TaskStatusType are two keys. Neither is covered by the RefData
			// task types.
			translator.DelayWrapLoader(typeof(SLGGame.PubTaskStatusType), SLGGamePubTaskStatusTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.TaskStatusType), SLGGameTaskStatusTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RewardBoxState), SLGGameRewardBoxStateWrap.__Register);
			// SLGTutorialTriggerType is separate from the tutorial condition and effect types in
			// wrapInit7.
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialTriggerType), SLGGameSLGTutorialTriggerTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGUIViewType), SLGGameSLGUIViewTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGLockFuncType), SLGGameSLGLockFuncTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SLGTutorialNoticeRectType), SLGGameSLGTutorialNoticeRectTypeWrap.__Register);
			// RankSystemType and LeaderBoardType are separate keys with separate wraps.
			translator.DelayWrapLoader(typeof(SLGGame.RankSystemType), SLGGameRankSystemTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.LeaderBoardType), SLGGameLeaderBoardTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.HorseRaceLampType), SLGGameHorseRaceLampTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ActivityRes), SLGGameActivityResWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ActorExhibitionType), SLGGameActorExhibitionTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.DrawTimesType), SLGGameDrawTimesTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.BattleEffectType), SLGGameBattleEffectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.AdvanceSelect), SLGGameAdvanceSelectWrap.__Register);
			// The six mail and letter types that follow are independent keys. None of them
			// registers another.
			translator.DelayWrapLoader(typeof(SLGGame.MailMainType), SLGGameMailMainTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MailSpecType), SLGGameMailSpecTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MailMultiType), SLGGameMailMultiTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MailBattleResult), SLGGameMailBattleResultWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SysMailSubType), SLGGameSysMailSubTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.LetterSubType), SLGGameLetterSubTypeWrap.__Register);
			// SLGGame.BuffValueType is separate from RefData's EnumBuffValueType and
			// EnumPlayerBuffValueType.
			translator.DelayWrapLoader(typeof(SLGGame.BuffValueType), SLGGameBuffValueTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.PlayerAccountEnum), SLGGamePlayerAccountEnumWrap.__Register);
			// HeroSortType, HeroStateSortType and HeroSelectType are three keys that share the
			// Hero stem.
			translator.DelayWrapLoader(typeof(SLGGame.HeroSortType), SLGGameHeroSortTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.HeroStateSortType), SLGGameHeroStateSortTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.HeroSelectType), SLGGameHeroSelectTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.TeamType), SLGGameTeamTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.CityHegemonyState), SLGGameCityHegemonyStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.PHPEnumLoginOperationType), SLGGamePHPEnumLoginOperationTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.LoginStageError), SLGGameLoginStageErrorWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.MarchingPathType), SLGGameMarchingPathTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.PosShareType), SLGGamePosShareTypeWrap.__Register);
			// SG.PoolInflationType is the only SG entry. It is namespaced and sits among SLGGame
			// types, and its wrap name carries the SG prefix.
			translator.DelayWrapLoader(typeof(SG.PoolInflationType), SGPoolInflationTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.BuildingPropertyType), SLGGameBuildingPropertyTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.BuildingBubbleType), SLGGameBuildingBubbleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WallItemType), SLGGameWallItemTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.EArmsType), SLGGameEArmsTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.SpeedWinType), SLGGameSpeedWinTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.PriceExchangeType), SLGGamePriceExchangeTypeWrap.__Register);
			// GuildGiftEnum and GuildGiftState are two keys, and GuildMemberSortType further down
			// is a third guild type.
			translator.DelayWrapLoader(typeof(SLGGame.GuildGiftEnum), SLGGameGuildGiftEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildGiftState), SLGGameGuildGiftStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GoalsStatus), SLGGameGoalsStatusWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildDonateType), SLGGameGuildDonateTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.GuildMemberSortType), SLGGameGuildMemberSortTypeWrap.__Register);
			// EquipUsageType ends this batch. It is separate from RefData's EnumEquipSlot.
			translator.DelayWrapLoader(typeof(SLGGame.EquipUsageType), SLGGameEquipUsageTypeWrap.__Register);
        }
        
        /// <summary>
        /// Tenth and last batch: the remaining SLGGame UI types, global identifier and purchase
        /// types, xLua's own enums, the Lua-facing window and behaviour base types, and one further
        /// class.
        /// </summary>
        static void wrapInit9(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(SLGGame.HeroFateNumType), SLGGameHeroFateNumTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.HeroInfoTogType), SLGGameHeroInfoTogTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ItemTogType), SLGGameItemTogTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WorldMapMenuType), SLGGameWorldMapMenuTypeWrap.__Register);
			// BRIDAVEXNoticeContentType lives in SLGGame, so its key is namespaced even though its
			// name carries the BRIDAVEX prefix.
			translator.DelayWrapLoader(typeof(SLGGame.BRIDAVEXNoticeContentType), SLGGameBRIDAVEXNoticeContentTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RechargeGiftBagListWndTabType), SLGGameRechargeGiftBagListWndTabTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RecycleType), SLGGameRecycleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.UGUISide), SLGGameUGUISideWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.ArtifactViewType), SLGGameArtifactViewTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RadarSearchType), SLGGameRadarSearchTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RadarSortType), SLGGameRadarSortTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.RadarShowRuleType), SLGGameRadarShowRuleTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WorldMapMenuResType), SLGGameWorldMapMenuResTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WorldMapResState), SLGGameWorldMapResStateWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.PlayerCityRelation), SLGGamePlayerCityRelationWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.WorldCityState), SLGGameWorldCityStateWrap.__Register);
			// The name UEWCGUISceneLoginViewEnum already ends in Enum, and the wrap name keeps it
			// as declared.
			translator.DelayWrapLoader(typeof(SLGGame.UEWCGUISceneLoginViewEnum), SLGGameUEWCGUISceneLoginViewEnumWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.HeroListTabType), SLGGameHeroListTabTypeWrap.__Register);
			// Itme is the declared spelling. The typeof operand and the wrap name must match it
			// exactly.
			translator.DelayWrapLoader(typeof(SLGGame.ShortcutEntryItmeType), SLGGameShortcutEntryItmeTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.QueueType), SLGGameQueueTypeWrap.__Register);
			// EWCGPHPGameFunctionId and BRIDAVEXMivitoPHPEventIndex are global keys with their own
			// wraps.
			translator.DelayWrapLoader(typeof(EWCGPHPGameFunctionId), EWCGPHPGameFunctionIdWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXMivitoPHPEventIndex), BRIDAVEXMivitoPHPEventIndexWrap.__Register);
			// MivitoPurchaseEvent is a bare global name. It is found by the same namespace search
			// as every unqualified name here.
			translator.DelayWrapLoader(typeof(MivitoPurchaseEvent), MivitoPurchaseEventWrap.__Register);
			translator.DelayWrapLoader(typeof(BRIDAVEXStorageSizeType), BRIDAVEXStorageSizeTypeWrap.__Register);
			// GenFlag and the other unqualified xLua names that follow resolve to XLua types,
			// because this file sits inside XLua.CSObjectWrap and XLua is an enclosing namespace.
			// Their wrap names add an XLua prefix that the source names lack.
			translator.DelayWrapLoader(typeof(GenFlag), XLuaGenFlagWrap.__Register);
			translator.DelayWrapLoader(typeof(OptimizeFlag), XLuaOptimizeFlagWrap.__Register);
			translator.DelayWrapLoader(typeof(HotfixFlag), XLuaHotfixFlagWrap.__Register);
			translator.DelayWrapLoader(typeof(LuaTypes), XLuaLuaTypesWrap.__Register);
			translator.DelayWrapLoader(typeof(LuaGCOptions), XLuaLuaGCOptionsWrap.__Register);
			translator.DelayWrapLoader(typeof(LuaThreadStatus), XLuaLuaThreadStatusWrap.__Register);
			// TokenType sits in the nested namespace XLua.TemplateEngine, which the namespace
			// search does not reach, so it is written in full.
			translator.DelayWrapLoader(typeof(XLua.TemplateEngine.TokenType), XLuaTemplateEngineTokenTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(LazyMemberTypes), XLuaLazyMemberTypesWrap.__Register);
			// SLGGame.Lua is the game's own namespace, unrelated to the XLua namespace.
			// LuaBasicUIMono and LuaBasicWnd are fully qualified for that reason.
			translator.DelayWrapLoader(typeof(SLGGame.Lua.LuaBasicUIMono), SLGGameLuaLuaBasicUIMonoWrap.__Register);
			translator.DelayWrapLoader(typeof(SLGGame.Lua.LuaBasicWnd), SLGGameLuaLuaBasicWndWrap.__Register);
			// LuaMainMono is global, not part of SLGGame.Lua. Its wrap name has no namespace
			// prefix.
			translator.DelayWrapLoader(typeof(LuaMainMono), LuaMainMonoWrap.__Register);
			// Extention is the declared spelling of this class name, and the wrap class repeats
			// it.
			translator.DelayWrapLoader(typeof(UnityEngineObjectExtention), UnityEngineObjectExtentionWrap.__Register);
        }
        
        /// <summary>
        /// Each LuaEnv that runs its initers calls Init once with its own translator. In xLua the
        /// loaders are kept in a map keyed by type, so a repeat call for the same type replaces the
        /// earlier loader rather than adding a second one.
        /// </summary>
        static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
			// The batches run in numeric order, but no loader runs during these calls. Moving a
			// type between batches changes nothing, as long as the type stays in exactly one.
			wrapInit0(luaenv, translator);
			wrapInit1(luaenv, translator);
			wrapInit2(luaenv, translator);
			wrapInit3(luaenv, translator);
			wrapInit4(luaenv, translator);
			wrapInit5(luaenv, translator);
			wrapInit6(luaenv, translator);
			wrapInit7(luaenv, translator);
			wrapInit8(luaenv, translator);
			wrapInit9(luaenv, translator);
			
			// A bridge creator lets the translator build a C# object that implements an interface
			// by forwarding its calls to a Lua table. Only the non-generic
			// System.Collections.IEnumerator is covered here, not its generic form.
			translator.AddInterfaceBridgeCreator(typeof(System.Collections.IEnumerator), SystemCollectionsIEnumeratorBridge.__Create);
			// IUIController has both a wrap and a bridge. The wrap exposes C# implementations to
			// script, and this bridge lets a Lua table act as an implementation when it is passed
			// to C#.
			translator.AddInterfaceBridgeCreator(typeof(SLGGame.IUIController), SLGGameIUIControllerBridge.__Create);
        }
    }
    
}
