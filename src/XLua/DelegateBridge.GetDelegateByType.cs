/*
 * Turns a requested delegate Type into a new delegate of exactly that type, bound to one of this
 * DelegateBridge's __Gen_Delegate_Imp methods, and returns null for any type it does not list. The
 * override is reached through DelegateBridgeBase, so callers need only the base type. Control runs
 * straight down a chain of if tests that compare the argument with ==, and the first equal branch
 * builds and returns the delegate. No state is read or written besides the bridge instance, which
 * becomes the Target of every delegate returned; nothing is cached, so each matching call
 * allocates a new delegate.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Each branch names one type twice, once in typeof and once in the new expression, and
        /// that pairing is what lets a caller cast the returned Delegate to the type it asked for.
        /// If a type were ever listed twice, only the first branch would return. As long as no type
        /// repeats, branch order changes only how many comparisons run. For example, a request for
        /// Action&lt;int?&gt; runs about three hundred tests before it matches, and an unlisted
        /// type runs every test before reaching null.
        /// </summary>
        public override Delegate GetDelegateByType(Type type)
        {
            // Imp0 backs six delegate types in a row: Action, UnityAction, _onPressAction and the
            // three TeamEditorEvent types. One method can serve several delegate types only while
            // each of them still accepts a method-group conversion from that method. If one of
            // these delegates changes its signature, its `new` expression stops compiling, and
            // that branch needs an Imp of its own.
            if (type == typeof(Action))
                return new Action(__Gen_Delegate_Imp0);
            // Example: for typeof(UnityEngine.Events.UnityAction), the Action test just above is
            // false and this test is true. The result is a UnityAction whose Method is Imp0 and
            // whose Target is this bridge. An Action request on the same bridge wraps the same
            // method in a different delegate type.
            if (type == typeof(UnityEngine.Events.UnityAction))
                return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
            // _onPressAction is written with its GarvaFen qualifier, so the using directive for
            // GarvaFen plays no part in resolving it; the branch returns Imp0 like the two above.
            if (type == typeof(GarvaFen._onPressAction))
                return new GarvaFen._onPressAction(__Gen_Delegate_Imp0);
            // The three TeamEditorEvent types are nested in different window classes, so they are
            // distinct types that never compare equal. Each needs its own branch even though all
            // three share Imp0.
            if (type == typeof(SLGGame.GUIWndTeamEdit.TeamEditorEvent))
                return new SLGGame.GUIWndTeamEdit.TeamEditorEvent(__Gen_Delegate_Imp0);
            if (type == typeof(SLGGame.GUIWndTeamExpedition.TeamEditorEvent))
                return new SLGGame.GUIWndTeamExpedition.TeamEditorEvent(__Gen_Delegate_Imp0);
            if (type == typeof(SLGGame.GuiWndVisitTeamEditor.TeamEditorEvent))
                return new SLGGame.GuiWndVisitTeamEditor.TeamEditorEvent(__Gen_Delegate_Imp0);
            // Func<double, double, double> has its own Imp1, so no other delegate type shares its
            // method.
            if (type == typeof(Func<double, double, double>))
                return new Func<double, double, double>(__Gen_Delegate_Imp1);
            // Func<int, int> matches only that closed type. A request for Func<long, long> or
            // Func<int, long> is not widened to it and, having no branch of its own, returns null.
            if (type == typeof(Func<int, int>))
                return new Func<int, int>(__Gen_Delegate_Imp2);
            // Func<string>, Func<GameObject> and Func<object> all take no arguments. Covariance
            // would let the first two stand where Func<object> is expected, but == ignores
            // variance. So a Func<string> request stops here with Imp3, a Func<GameObject> request
            // gets Imp4, and only an exact Func<object> request reaches Imp5.
            if (type == typeof(Func<string>))
                return new Func<string>(__Gen_Delegate_Imp3);
            if (type == typeof(Func<UnityEngine.GameObject>))
                return new Func<UnityEngine.GameObject>(__Gen_Delegate_Imp4);
            if (type == typeof(Func<object>))
                return new Func<object>(__Gen_Delegate_Imp5);
            // Action<object> does not catch requests for other one-argument Actions through
            // contravariance. A request for Action<string> fails this test and the following ones
            // until its own branch with Imp9. A one-argument Action over a type with no branch,
            // such as Action<char>, returns null.
            if (type == typeof(Action<object>))
                return new Action<object>(__Gen_Delegate_Imp6);
            // SLGGame.MsgCallBack shares Imp6 with Action<object>. Both stay in this list because
            // a request for MsgCallBack never matches the Action<object> branch, and the reverse
            // holds too.
            if (type == typeof(SLGGame.MsgCallBack))
                return new SLGGame.MsgCallBack(__Gen_Delegate_Imp6);
            // Action<int> is matched only by that closed type; Action<long> with Imp77 and
            // Action<int?> with Imp305 further down are reached only by their own requests.
            // Example: typeof(Action<int>) passes the Func, Action<object> and MsgCallBack tests
            // without a match, then matches here and returns Imp7.
            if (type == typeof(Action<int>))
                return new Action<int>(__Gen_Delegate_Imp7);
            if (type == typeof(Action<bool>))
                return new Action<bool>(__Gen_Delegate_Imp8);
            // AutoFightChgHandler and BattleReportProcessHandler reuse Imp8, the method behind
            // Action<bool>. A signature change in either handler must be checked against that
            // shared method.
            if (type == typeof(SLGBattle.Input.AutoFightChgHandler))
                return new SLGBattle.Input.AutoFightChgHandler(__Gen_Delegate_Imp8);
            if (type == typeof(SLGBattle.BattleReportProcessHandler))
                return new SLGBattle.BattleReportProcessHandler(__Gen_Delegate_Imp8);
            if (type == typeof(Action<string>))
                return new Action<string>(__Gen_Delegate_Imp9);
            // Action<double> and Action<float> stay separate although a float converts to double.
            // A request for Action<float> fails here and matches the next branch, getting Imp11
            // instead of Imp10.
            if (type == typeof(Action<double>))
                return new Action<double>(__Gen_Delegate_Imp10);
            if (type == typeof(Action<float>))
                return new Action<float>(__Gen_Delegate_Imp11);
            // TimeScaleChangeHandler reuses Imp11 from Action<float>. The same rule applies: it
            // needs its own Imp once it no longer converts from that method.
            if (type == typeof(SLGBattle.Input.TimeScaleChangeHandler))
                return new SLGBattle.Input.TimeScaleChangeHandler(__Gen_Delegate_Imp11);
            // Action<Vector2> is tested before UnityAction<Vector2>, but neither equals the other,
            // so swapping the two branches would not change what either request returns.
            if (type == typeof(Action<UnityEngine.Vector2>))
                return new Action<UnityEngine.Vector2>(__Gen_Delegate_Imp12);
            // UnityAction<Vector2> and Action<Vector2> are unrelated delegate types with the same
            // shape. They share Imp12 but need separate branches.
            if (type == typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>))
                return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(__Gen_Delegate_Imp12);
            // Action<GameObject> maps to Imp13, while Func<GameObject> above maps to Imp4. Whether
            // the delegate is an Action or a Func is part of its identity, just as its argument
            // types are.
            if (type == typeof(Action<UnityEngine.GameObject>))
                return new Action<UnityEngine.GameObject>(__Gen_Delegate_Imp13);
            // Predicate<int> has the shape of Func<int, bool>, yet only Predicate<int> is listed,
            // so a Func<int, bool> request passes every branch and returns null.
            if (type == typeof(Predicate<int>))
                return new Predicate<int>(__Gen_Delegate_Imp14);
            // Comparison<int> likewise has the shape of Func<int, int, int>, which has no branch;
            // only the Comparison form resolves, to Imp15.
            if (type == typeof(Comparison<int>))
                return new Comparison<int>(__Gen_Delegate_Imp15);
            // Action<UnityEngine.Object> gets its own Imp16. A request for Action<GameObject>
            // stops at the earlier Action<GameObject> branch and gets Imp13. Delegate variance
            // plays no part here, because only exact type equality is tested.
            if (type == typeof(Action<UnityEngine.Object>))
                return new Action<UnityEngine.Object>(__Gen_Delegate_Imp16);
            // Each Google Play Games callback type from here on maps to its own Imp. Generic
            // Action forms with different status or payload types, such as ResponseStatus versus
            // UIStatus, never match one another.
            if (type == typeof(Action<GooglePlayGames.BasicApi.Nearby.InitializationStatus>))
                return new Action<GooglePlayGames.BasicApi.Nearby.InitializationStatus>(__Gen_Delegate_Imp17);
            // InvitationReceivedDelegate and MatchDelegate are named delegate types and are
            // matched by their declarations, not by any Action shape. Imp18 and Imp19 are built in
            // no other branch.
            if (type == typeof(GooglePlayGames.BasicApi.InvitationReceivedDelegate))
                return new GooglePlayGames.BasicApi.InvitationReceivedDelegate(__Gen_Delegate_Imp18);
            if (type == typeof(GooglePlayGames.BasicApi.Multiplayer.MatchDelegate))
                return new GooglePlayGames.BasicApi.Multiplayer.MatchDelegate(__Gen_Delegate_Imp19);
            // The first use of each Imp number runs in ascending order down the chain, from Imp0
            // to Imp324. A branch that names a number lower than the highest seen so far is
            // therefore reusing a method. The window delegates from DragMoveAction to WndAction
            // take Imp20 to Imp23 fresh.
            if (type == typeof(GarvaFen.ALGUIBaseWnd.DragMoveAction))
                return new GarvaFen.ALGUIBaseWnd.DragMoveAction(__Gen_Delegate_Imp20);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.DragMoveVoidAction))
                return new GarvaFen.ALGUIBaseWnd.DragMoveVoidAction(__Gen_Delegate_Imp21);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.WndStateVoidAction))
                return new GarvaFen.ALGUIBaseWnd.WndStateVoidAction(__Gen_Delegate_Imp22);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.WndAction))
                return new GarvaFen.ALGUIBaseWnd.WndAction(__Gen_Delegate_Imp23);
            // MouseMoveVoidAction shares Imp23 with WndAction, even though the two are declared as
            // different delegates of ALGUIBaseWnd.
            if (type == typeof(GarvaFen.ALGUIBaseWnd.MouseMoveVoidAction))
                return new GarvaFen.ALGUIBaseWnd.MouseMoveVoidAction(__Gen_Delegate_Imp23);
            if (type == typeof(Action<int, int>))
                return new Action<int, int>(__Gen_Delegate_Imp24);
            // ScrollBarViewChg is nested in ALGUIBaseScrollBar rather than ALGUIBaseWnd, and it
            // gets Imp25, a method no other branch names.
            if (type == typeof(GarvaFen.ALGUIBaseScrollBar.ScrollBarViewChg))
                return new GarvaFen.ALGUIBaseScrollBar.ScrollBarViewChg(__Gen_Delegate_Imp25);
            // LuaEnv.CustomLoader, LuaDLL.lua_CSFunction, ObjectCheck and ObjectCast are XLua's
            // own delegate types. They are resolved through the same exact-match chain as the
            // game's delegates.
            if (type == typeof(LuaEnv.CustomLoader))
                return new LuaEnv.CustomLoader(__Gen_Delegate_Imp26);
            // lua_CSFunction is the delegate type named in the MonoPInvokeCallback attribute on
            // UnityEnginePlayModeWrap.__CastFrom. A request for it here still yields a delegate
            // bound to Imp27 of this bridge, not to a wrap method.
            if (type == typeof(LuaDLL.lua_CSFunction))
                return new LuaDLL.lua_CSFunction(__Gen_Delegate_Imp27);
            if (type == typeof(ObjectCheck))
                return new ObjectCheck(__Gen_Delegate_Imp28);
            if (type == typeof(ObjectCast))
                return new ObjectCast(__Gen_Delegate_Imp29);
            // AsyncCallback matches only the System delegate of that name. An Action<IAsyncResult>
            // request has the same shape but no branch, so it gets null.
            if (type == typeof(AsyncCallback))
                return new AsyncCallback(__Gen_Delegate_Imp30);
            // VPaintObjectPositionalModifier is written without a namespace, so the compiler
            // resolves it through the enclosing XLua namespace, the global namespace or the using
            // directives at the top. Whichever type it binds to is the only one this branch
            // accepts. The same lookup applies to the other unqualified names below, such as
            // ALTestItem, SOGrandMap and BRIDAVEXAppLoginPlatformType.
            if (type == typeof(VPaintObjectPositionalModifier))
                return new VPaintObjectPositionalModifier(__Gen_Delegate_Imp31);
            // Action<bool, string> and the three-argument Action<bool, string, string> further
            // down differ only in arity. They are separate types with separate Imps.
            if (type == typeof(Action<bool, string>))
                return new Action<bool, string>(__Gen_Delegate_Imp32);
            // CommonStatusCodes followed by PlayerStats is one closed Action. The order of the
            // type arguments is part of its identity, so Action<PlayerStats, CommonStatusCodes>
            // would not match.
            if (type == typeof(Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats>))
                return new Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats>(__Gen_Delegate_Imp33);
            // The array element type decides the match. IUserProfile[] here and the
            // IAchievementDescription[], IAchievement[] and IScore[] forms further down each have
            // their own Imp, and array covariance plays no part in the == test.
            if (type == typeof(Action<UnityEngine.SocialPlatforms.IUserProfile[]>))
                return new Action<UnityEngine.SocialPlatforms.IUserProfile[]>(__Gen_Delegate_Imp34);
            if (type == typeof(Action<GooglePlayGames.BasicApi.Achievement[]>))
                return new Action<GooglePlayGames.BasicApi.Achievement[]>(__Gen_Delegate_Imp35);
            // Action<UIStatus> alone and Action<UIStatus, TurnBasedMatch> further down share a
            // first type argument but are different types, with Imp36 and Imp42.
            if (type == typeof(Action<GooglePlayGames.BasicApi.UIStatus>))
                return new Action<GooglePlayGames.BasicApi.UIStatus>(__Gen_Delegate_Imp36);
            if (type == typeof(Action<GooglePlayGames.BasicApi.LeaderboardScoreData>))
                return new Action<GooglePlayGames.BasicApi.LeaderboardScoreData>(__Gen_Delegate_Imp37);
            // The List<IEvent> and single IEvent forms both take ResponseStatus first. They differ
            // only in their second type argument, and that is enough to make them separate
            // branches.
            if (type == typeof(Action<GooglePlayGames.BasicApi.ResponseStatus, List<GooglePlayGames.BasicApi.Events.IEvent>>))
                return new Action<GooglePlayGames.BasicApi.ResponseStatus, List<GooglePlayGames.BasicApi.Events.IEvent>>(__Gen_Delegate_Imp38);
            if (type == typeof(Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Events.IEvent>))
                return new Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Events.IEvent>(__Gen_Delegate_Imp39);
            if (type == typeof(Action<GooglePlayGames.BasicApi.Multiplayer.Invitation[]>))
                return new Action<GooglePlayGames.BasicApi.Multiplayer.Invitation[]>(__Gen_Delegate_Imp40);
            // TurnBasedMatch appears in three Actions: paired with bool here, paired with UIStatus
            // next, and as an array after that. Each is a separate type, so a request has to name
            // the exact form to get Imp41, Imp42 or Imp43.
            if (type == typeof(Action<bool, GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch>))
                return new Action<bool, GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch>(__Gen_Delegate_Imp41);
            if (type == typeof(Action<GooglePlayGames.BasicApi.UIStatus, GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch>))
                return new Action<GooglePlayGames.BasicApi.UIStatus, GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch>(__Gen_Delegate_Imp42);
            if (type == typeof(Action<GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch[]>))
                return new Action<GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch[]>(__Gen_Delegate_Imp43);
            // The three Nearby result Actions, over AdvertisingResult, ConnectionRequest and
            // ConnectionResponse, take one Imp each, from Imp44 to Imp46.
            // Action<InitializationStatus> and Action<INearbyConnectionClient> are the other
            // Nearby forms, with Imp17 and Imp55.
            if (type == typeof(Action<GooglePlayGames.BasicApi.Nearby.AdvertisingResult>))
                return new Action<GooglePlayGames.BasicApi.Nearby.AdvertisingResult>(__Gen_Delegate_Imp44);
            if (type == typeof(Action<GooglePlayGames.BasicApi.Nearby.ConnectionRequest>))
                return new Action<GooglePlayGames.BasicApi.Nearby.ConnectionRequest>(__Gen_Delegate_Imp45);
            if (type == typeof(Action<GooglePlayGames.BasicApi.Nearby.ConnectionResponse>))
                return new Action<GooglePlayGames.BasicApi.Nearby.ConnectionResponse>(__Gen_Delegate_Imp46);
            if (type == typeof(Action<GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>))
                return new Action<GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>(__Gen_Delegate_Imp47);
            // ConflictCallback is a named delegate and is matched only by its own type, not by the
            // SavedGame Action shapes around it. Imp48 is used by no other branch.
            if (type == typeof(GooglePlayGames.BasicApi.SavedGame.ConflictCallback))
                return new GooglePlayGames.BasicApi.SavedGame.ConflictCallback(__Gen_Delegate_Imp48);
            // The byte[] payload form is distinct from the ISavedGameMetadata forms around it, and
            // it also differs from plain Action<byte[]> further down.
            if (type == typeof(Action<GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus, byte[]>))
                return new Action<GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus, byte[]>(__Gen_Delegate_Imp49);
            // SelectUIStatus is a different type from SavedGameRequestStatus, so this Action does
            // not match the request-status form above, even though both take ISavedGameMetadata as
            // the second argument.
            if (type == typeof(Action<GooglePlayGames.BasicApi.SavedGame.SelectUIStatus, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>))
                return new Action<GooglePlayGames.BasicApi.SavedGame.SelectUIStatus, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>(__Gen_Delegate_Imp50);
            // SavedGameRequestStatus paired with List<ISavedGameMetadata> is a different type from
            // the single-metadata form above, so the two branches are not interchangeable.
            if (type == typeof(Action<GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus, List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>))
                return new Action<GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus, List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>(__Gen_Delegate_Imp51);
            // ResponseStatus leads five Actions in this chain: the two IEvent forms above,
            // VideoCapabilities and VideoCaptureState here, and bool next. Each pairing is its own
            // closed type with its own Imp: 38, 39 and 52 to 54.
            if (type == typeof(Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Video.VideoCapabilities>))
                return new Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Video.VideoCapabilities>(__Gen_Delegate_Imp52);
            if (type == typeof(Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Video.VideoCaptureState>))
                return new Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Video.VideoCaptureState>(__Gen_Delegate_Imp53);
            if (type == typeof(Action<GooglePlayGames.BasicApi.ResponseStatus, bool>))
                return new Action<GooglePlayGames.BasicApi.ResponseStatus, bool>(__Gen_Delegate_Imp54);
            if (type == typeof(Action<GooglePlayGames.BasicApi.Nearby.INearbyConnectionClient>))
                return new Action<GooglePlayGames.BasicApi.Nearby.INearbyConnectionClient>(__Gen_Delegate_Imp55);
            if (type == typeof(Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>))
                return new Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>(__Gen_Delegate_Imp56);
            if (type == typeof(Action<UnityEngine.SocialPlatforms.IAchievement[]>))
                return new Action<UnityEngine.SocialPlatforms.IAchievement[]>(__Gen_Delegate_Imp57);
            if (type == typeof(Action<UnityEngine.SocialPlatforms.IScore[]>))
                return new Action<UnityEngine.SocialPlatforms.IScore[]>(__Gen_Delegate_Imp58);
            // _assetDownloadedDelegate and DownloadErrorHandler are named GarvaFen delegates whose
            // Imp59 and Imp60 serve no other type.
            if (type == typeof(GarvaFen._assetDownloadedDelegate))
                return new GarvaFen._assetDownloadedDelegate(__Gen_Delegate_Imp59);
            if (type == typeof(GarvaFen.DownloadErrorHandler))
                return new GarvaFen.DownloadErrorHandler(__Gen_Delegate_Imp60);
            // Action<Type> uses the same Type as this method's parameter, but that has no effect
            // here. A request for typeof(Action<Type>) matches here like any other type and
            // returns Imp61.
            if (type == typeof(Action<Type>))
                return new Action<Type>(__Gen_Delegate_Imp61);
            // Action<bool, PointerEventData> uses the UnityEngine.EventSystems type and gets
            // Imp62. Requests for Action<bool, string> or Action<bool, long> never reach it.
            if (type == typeof(Action<bool, UnityEngine.EventSystems.PointerEventData>))
                return new Action<bool, UnityEngine.EventSystems.PointerEventData>(__Gen_Delegate_Imp62);
            if (type == typeof(GarvaFen._DelegateGetState))
                return new GarvaFen._DelegateGetState(__Gen_Delegate_Imp63);
            // judgeInterruptState is nested in ALInterruptActionState. It and _DelegateGetState
            // above get single-use Imps, 64 and 63.
            if (type == typeof(GarvaFen.ALInterruptActionState.judgeInterruptState))
                return new GarvaFen.ALInterruptActionState.judgeInterruptState(__Gen_Delegate_Imp64);
            if (type == typeof(Action<UnityEngine.Texture>))
                return new Action<UnityEngine.Texture>(__Gen_Delegate_Imp65);
            // A DealDragFunc request and a MouseMoveAction request both yield delegates with this
            // bridge as Target and Imp66 as Method; only the delegate type wrapped around them
            // differs.
            if (type == typeof(GarvaFen.ALGUIBaseWnd.DealDragFunc))
                return new GarvaFen.ALGUIBaseWnd.DealDragFunc(__Gen_Delegate_Imp66);
            // MouseMoveAction shares Imp66 with DealDragFunc. Both are nested in ALGUIBaseWnd but
            // are distinct types.
            if (type == typeof(GarvaFen.ALGUIBaseWnd.MouseMoveAction))
                return new GarvaFen.ALGUIBaseWnd.MouseMoveAction(__Gen_Delegate_Imp66);
            // MouseBoolEvent, MouseVoidEvent, OnSizeEvent, WndBoolPressEvent and
            // WndBoolReceiveDragItem take Imp67 to Imp71 in turn. Of these, only Imp71 is reused,
            // by JudgeDragItemEnable.
            if (type == typeof(GarvaFen.ALGUIBaseWnd.MouseBoolEvent))
                return new GarvaFen.ALGUIBaseWnd.MouseBoolEvent(__Gen_Delegate_Imp67);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.MouseVoidEvent))
                return new GarvaFen.ALGUIBaseWnd.MouseVoidEvent(__Gen_Delegate_Imp68);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.OnSizeEvent))
                return new GarvaFen.ALGUIBaseWnd.OnSizeEvent(__Gen_Delegate_Imp69);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.WndBoolPressEvent))
                return new GarvaFen.ALGUIBaseWnd.WndBoolPressEvent(__Gen_Delegate_Imp70);
            if (type == typeof(GarvaFen.ALGUIBaseWnd.WndBoolReceiveDragItem))
                return new GarvaFen.ALGUIBaseWnd.WndBoolReceiveDragItem(__Gen_Delegate_Imp71);
            // JudgeDragItemEnable belongs to ALGUIBaseMouseStatWnd, not ALGUIBaseWnd. It still
            // reuses Imp71 from WndBoolReceiveDragItem, so the two declarations must stay
            // convertible from that one method.
            if (type == typeof(GarvaFen.ALGUIBaseMouseStatWnd.JudgeDragItemEnable))
                return new GarvaFen.ALGUIBaseMouseStatWnd.JudgeDragItemEnable(__Gen_Delegate_Imp71);
            // WndCreateDragItem is another ALGUIBaseWnd delegate with an Imp of its own, Imp72. It
            // is not built from Imp71, as JudgeDragItemEnable is.
            if (type == typeof(GarvaFen.ALGUIBaseWnd.WndCreateDragItem))
                return new GarvaFen.ALGUIBaseWnd.WndCreateDragItem(__Gen_Delegate_Imp72);
            // KeyDownEvent is nested in ALInputControl, is matched only by that nested type, and
            // maps to Imp73.
            if (type == typeof(GarvaFen.ALInputControl.KeyDownEvent))
                return new GarvaFen.ALInputControl.KeyDownEvent(__Gen_Delegate_Imp73);
            // Action<long, long, long, bool> is the only four-argument Action listed. A delegate
            // with three or four longs has no branch and returns null.
            if (type == typeof(Action<long, long, long, bool>))
                return new Action<long, long, long, bool>(__Gen_Delegate_Imp74);
            // The second argument here is itself an Action. A script function standing in for this
            // delegate receives that callback as a value.
            if (type == typeof(Action<ulong, Action>))
                return new Action<ulong, Action>(__Gen_Delegate_Imp75);
            // Action<long, long> and Action<long> follow Action<ulong, Action>. A ulong first
            // argument never matches a long branch, and the reverse holds too, since the test
            // compares types, not value ranges.
            if (type == typeof(Action<long, long>))
                return new Action<long, long>(__Gen_Delegate_Imp76);
            if (type == typeof(Action<long>))
                return new Action<long>(__Gen_Delegate_Imp77);
            if (type == typeof(Action<GarvaFen.ALSceneInfo>))
                return new Action<GarvaFen.ALSceneInfo>(__Gen_Delegate_Imp78);
            if (type == typeof(GarvaFen._AALMonoMain.SLGRaycasterDelegate))
                return new GarvaFen._AALMonoMain.SLGRaycasterDelegate(__Gen_Delegate_Imp79);
            // This SLGRaycasterDelegate has the same simple name as the one in _AALMonoMain, but
            // it is a different type. Only the full type identity is compared, so both branches
            // are needed. They share Imp79.
            if (type == typeof(SLGGame.UIComponent.SLGRaycasterDelegate))
                return new SLGGame.UIComponent.SLGRaycasterDelegate(__Gen_Delegate_Imp79);
            // ALTestItem appears as an Action<Item, int> and a Func<Item, bool>, with Imp80 and
            // Imp81. This is the same two-branch pattern the UI item types follow further down.
            if (type == typeof(Action<ALTestItem, int>))
                return new Action<ALTestItem, int>(__Gen_Delegate_Imp80);
            if (type == typeof(Func<ALTestItem, bool>))
                return new Func<ALTestItem, bool>(__Gen_Delegate_Imp81);
            // CalcObject is nested in SLGGame.AStarFindPath, and this Action is the only branch
            // naming it.
            if (type == typeof(Action<SLGGame.AStarFindPath.CalcObject>))
                return new Action<SLGGame.AStarFindPath.CalcObject>(__Gen_Delegate_Imp82);
            // The Entitas entity and context event delegates each get a separate Imp from 83 to
            // 87.
            if (type == typeof(Entitas.EntityComponentChanged))
                return new Entitas.EntityComponentChanged(__Gen_Delegate_Imp83);
            if (type == typeof(Entitas.EntityComponentReplaced))
                return new Entitas.EntityComponentReplaced(__Gen_Delegate_Imp84);
            if (type == typeof(Entitas.EntityEvent))
                return new Entitas.EntityEvent(__Gen_Delegate_Imp85);
            if (type == typeof(Entitas.ContextEntityChanged))
                return new Entitas.ContextEntityChanged(__Gen_Delegate_Imp86);
            // ContextGroupChanged is the last of the five Entitas branches; an Entitas delegate
            // type that is not listed has no branch and gets null.
            if (type == typeof(Entitas.ContextGroupChanged))
                return new Entitas.ContextGroupChanged(__Gen_Delegate_Imp87);
            // CastHeroSkillHandler and CastPlaySkillHandler each have their own Imp and do not
            // share with Action<bool> or Action<float>, unlike the other SLGBattle.Input handlers
            // above.
            if (type == typeof(SLGBattle.Input.CastHeroSkillHandler))
                return new SLGBattle.Input.CastHeroSkillHandler(__Gen_Delegate_Imp88);
            if (type == typeof(SLGBattle.Input.CastPlaySkillHandler))
                return new SLGBattle.Input.CastPlaySkillHandler(__Gen_Delegate_Imp89);
            // CreateActorViewCallback and CreateBulletViewCallback are separate SLGBattle.View
            // delegates with Imp90 and Imp91. Neither reuses the Imps of the SLGBattle.Input
            // handlers.
            if (type == typeof(SLGBattle.View.CreateActorViewCallback))
                return new SLGBattle.View.CreateActorViewCallback(__Gen_Delegate_Imp90);
            if (type == typeof(SLGBattle.View.CreateBulletViewCallback))
                return new SLGBattle.View.CreateBulletViewCallback(__Gen_Delegate_Imp91);
            // Each closed form of _ATALObjResObj<T> is a separate type.
            // Action<_ATALObjResObj<GameObject>> here does not match the Sprite, Texture,
            // SOGrandMap or SoMap forms further down. A new T needs a new branch.
            if (type == typeof(Action<_ATALObjResObj<UnityEngine.GameObject>>))
                return new Action<_ATALObjResObj<UnityEngine.GameObject>>(__Gen_Delegate_Imp92);
            // Func<bool> takes no argument and maps to Imp93. It is separate from Predicate<int>
            // and from every Func<Item, bool> below, all of which take one argument.
            if (type == typeof(Func<bool>))
                return new Func<bool>(__Gen_Delegate_Imp93);
            // Action<SpineActorMono>, Action<LANRARIASfxMono> and Action<ManekiObj> below each
            // take one SLGGame type and a fresh Imp: 94, 98 and 99. None has a Func partner.
            if (type == typeof(Action<SLGGame.SpineActorMono>))
                return new Action<SLGGame.SpineActorMono>(__Gen_Delegate_Imp94);
            if (type == typeof(Action<byte[]>))
                return new Action<byte[]>(__Gen_Delegate_Imp95);
            // Action<BattleRecord> is unrelated to BattleReportProcessHandler, which shares Imp8
            // with Action<bool>. A named handler and an Action never match each other, even where
            // the handler's signature would fit the Action.
            if (type == typeof(Action<SLGBattle.BattleRecord>))
                return new Action<SLGBattle.BattleRecord>(__Gen_Delegate_Imp96);
            // Action<MailInfo> is separate from the GUIWndMailListItem pair further down, which is
            // over a different type, and it maps to Imp97.
            if (type == typeof(Action<SLGGame.MailInfo>))
                return new Action<SLGGame.MailInfo>(__Gen_Delegate_Imp97);
            if (type == typeof(Action<SLGGame.LANRARIASfxMono>))
                return new Action<SLGGame.LANRARIASfxMono>(__Gen_Delegate_Imp98);
            if (type == typeof(Action<SLGGame.ManekiObj>))
                return new Action<SLGGame.ManekiObj>(__Gen_Delegate_Imp99);
            // GroundMapRefObj is written unqualified while SLGGame.GroundMapObjectRef is
            // qualified. They are different names for different types, and each gets its own
            // branch, Imp100 and Imp101.
            if (type == typeof(Action<GroundMapRefObj>))
                return new Action<GroundMapRefObj>(__Gen_Delegate_Imp100);
            if (type == typeof(Action<SLGGame.GroundMapObjectRef>))
                return new Action<SLGGame.GroundMapObjectRef>(__Gen_Delegate_Imp101);
            if (type == typeof(Action<SLGGame.PlayerBaseInfo>))
                return new Action<SLGGame.PlayerBaseInfo>(__Gen_Delegate_Imp102);
            if (type == typeof(Action<_ATALObjResObj<SOGrandMap>>))
                return new Action<_ATALObjResObj<SOGrandMap>>(__Gen_Delegate_Imp103);
            // Example: typeof(Action<_ATALObjResObj<SoMap>>) fails the SOGrandMap test just above,
            // since the two closed types differ in their type argument. It then matches here and
            // returns Imp104.
            if (type == typeof(Action<_ATALObjResObj<SoMap>>))
                return new Action<_ATALObjResObj<SoMap>>(__Gen_Delegate_Imp104);
            if (type == typeof(Action<_ATALObjResObj<UnityEngine.Sprite>>))
                return new Action<_ATALObjResObj<UnityEngine.Sprite>>(__Gen_Delegate_Imp105);
            // This Texture wrapper is distinct from the plain Action<UnityEngine.Texture> handled
            // by Imp65, and each maps to its own method.
            if (type == typeof(Action<_ATALObjResObj<UnityEngine.Texture>>))
                return new Action<_ATALObjResObj<UnityEngine.Texture>>(__Gen_Delegate_Imp106);
            // From here on, most UI list item types appear as a pair. One delegate is Func<Item,
            // bool>; the other is Action<Item, int> or Action<Item>. Each member of a pair has its
            // own Imp, so adding a new item type usually means adding two branches.
            if (type == typeof(Func<SLGGame.GUIWndActivityExchangeItem, bool>))
                return new Func<SLGGame.GUIWndActivityExchangeItem, bool>(__Gen_Delegate_Imp107);
            // Example: a request for Action<GUIWndActivityExchangeItem> fails the Func test just
            // above, because Func and Action are different generic definitions. It then matches
            // here and returns a delegate bound to Imp108. Within a pair, the Func or the Action
            // may come first; the two never share a type, so that order changes nothing.
            if (type == typeof(Action<SLGGame.GUIWndActivityExchangeItem>))
                return new Action<SLGGame.GUIWndActivityExchangeItem>(__Gen_Delegate_Imp108);
            if (type == typeof(Func<SLGGame.GUIWndActivityItem, bool>))
                return new Func<SLGGame.GUIWndActivityItem, bool>(__Gen_Delegate_Imp109);
            if (type == typeof(Action<SLGGame.GUIWndActivityItem>))
                return new Action<SLGGame.GUIWndActivityItem>(__Gen_Delegate_Imp110);
            // GUIWndActivityRankingItem has only the two-argument Action<Item, int> form, so a
            // request for a one-argument Action<GUIWndActivityRankingItem> finds no branch and
            // returns null.
            if (type == typeof(Action<SLGGame.GUIWndActivityRankingItem, int>))
                return new Action<SLGGame.GUIWndActivityRankingItem, int>(__Gen_Delegate_Imp111);
            if (type == typeof(Func<SLGGame.GUIWndActivityRankingItem, bool>))
                return new Func<SLGGame.GUIWndActivityRankingItem, bool>(__Gen_Delegate_Imp112);
            if (type == typeof(Func<SLGGame.GUIWndActivityShopItem, bool>))
                return new Func<SLGGame.GUIWndActivityShopItem, bool>(__Gen_Delegate_Imp113);
            if (type == typeof(Action<SLGGame.GUIWndActivityShopItem>))
                return new Action<SLGGame.GUIWndActivityShopItem>(__Gen_Delegate_Imp114);
            if (type == typeof(Action<SLGGame.GUIWndArenaRankGridItem, int>))
                return new Action<SLGGame.GUIWndArenaRankGridItem, int>(__Gen_Delegate_Imp115);
            if (type == typeof(Func<SLGGame.GUIWndArenaRankGridItem, bool>))
                return new Func<SLGGame.GUIWndArenaRankGridItem, bool>(__Gen_Delegate_Imp116);
            if (type == typeof(Action<SLGGame.GUIWndArenaRecordGridItem, int>))
                return new Action<SLGGame.GUIWndArenaRecordGridItem, int>(__Gen_Delegate_Imp117);
            if (type == typeof(Func<SLGGame.GUIWndArenaRecordGridItem, bool>))
                return new Func<SLGGame.GUIWndArenaRecordGridItem, bool>(__Gen_Delegate_Imp118);
            if (type == typeof(Action<SLGGame.GUIWndArenaRewardPreviewGridItem, int>))
                return new Action<SLGGame.GUIWndArenaRewardPreviewGridItem, int>(__Gen_Delegate_Imp119);
            if (type == typeof(Func<SLGGame.GUIWndArenaRewardPreviewGridItem, bool>))
                return new Func<SLGGame.GUIWndArenaRewardPreviewGridItem, bool>(__Gen_Delegate_Imp120);
            // GUIWndBookmarksViewObj ends in ViewObj rather than Item, but the name has no bearing
            // on matching. It has the same Func and one-argument Action pair, Imp121 and Imp122.
            if (type == typeof(Func<SLGGame.GUIWndBookmarksViewObj, bool>))
                return new Func<SLGGame.GUIWndBookmarksViewObj, bool>(__Gen_Delegate_Imp121);
            if (type == typeof(Action<SLGGame.GUIWndBookmarksViewObj>))
                return new Action<SLGGame.GUIWndBookmarksViewObj>(__Gen_Delegate_Imp122);
            // GUIWndChatBlockPlayerItem, GUIWndChatItem and GUIWndChatEmojiItem each keep their
            // pairs apart. A Func<GUIWndChatItem, bool> request gets Imp125 and never the Emoji
            // item's Imp128.
            if (type == typeof(Action<SLGGame.GUIWndChatBlockPlayerItem, int>))
                return new Action<SLGGame.GUIWndChatBlockPlayerItem, int>(__Gen_Delegate_Imp123);
            if (type == typeof(Func<SLGGame.GUIWndChatBlockPlayerItem, bool>))
                return new Func<SLGGame.GUIWndChatBlockPlayerItem, bool>(__Gen_Delegate_Imp124);
            if (type == typeof(Func<SLGGame.GUIWndChatItem, bool>))
                return new Func<SLGGame.GUIWndChatItem, bool>(__Gen_Delegate_Imp125);
            if (type == typeof(Action<SLGGame.GUIWndChatItem>))
                return new Action<SLGGame.GUIWndChatItem>(__Gen_Delegate_Imp126);
            if (type == typeof(Action<SLGGame.GUIWndChatEmojiItem, int>))
                return new Action<SLGGame.GUIWndChatEmojiItem, int>(__Gen_Delegate_Imp127);
            if (type == typeof(Func<SLGGame.GUIWndChatEmojiItem, bool>))
                return new Func<SLGGame.GUIWndChatEmojiItem, bool>(__Gen_Delegate_Imp128);
            // Type names are case-sensitive. The GuiWnd-prefixed item types, such as this one, and
            // the GUIWnd-prefixed ones are matched exactly as spelled, so each branch must use the
            // spelling of its declaration.
            if (type == typeof(Func<SLGGame.GuiWndApparatusUpgradeItem, bool>))
                return new Func<SLGGame.GuiWndApparatusUpgradeItem, bool>(__Gen_Delegate_Imp129);
            if (type == typeof(Action<SLGGame.GuiWndApparatusUpgradeItem>))
                return new Action<SLGGame.GuiWndApparatusUpgradeItem>(__Gen_Delegate_Imp130);
            if (type == typeof(Func<SLGGame.GuiWndAstrologResearchUpgradeItem, bool>))
                return new Func<SLGGame.GuiWndAstrologResearchUpgradeItem, bool>(__Gen_Delegate_Imp131);
            if (type == typeof(Action<SLGGame.GuiWndAstrologResearchUpgradeItem>))
                return new Action<SLGGame.GuiWndAstrologResearchUpgradeItem>(__Gen_Delegate_Imp132);
            // Action<BuildingBubble> and Action<ResourcesPart> are single Actions with no Func
            // partner, so a Func<BuildingBubble, bool> request would return null.
            if (type == typeof(Action<SLGGame.BuildingBubble>))
                return new Action<SLGGame.BuildingBubble>(__Gen_Delegate_Imp133);
            if (type == typeof(Action<SLGGame.ResourcesPart>))
                return new Action<SLGGame.ResourcesPart>(__Gen_Delegate_Imp134);
            // Example: Func<GuiWndBuildingLevelItem, bool> matches here with Imp135, and the
            // Action partner next returns Imp136. A two-argument Action<GuiWndBuildingLevelItem,
            // int> has no branch and returns null.
            if (type == typeof(Func<SLGGame.GuiWndBuildingLevelItem, bool>))
                return new Func<SLGGame.GuiWndBuildingLevelItem, bool>(__Gen_Delegate_Imp135);
            if (type == typeof(Action<SLGGame.GuiWndBuildingLevelItem>))
                return new Action<SLGGame.GuiWndBuildingLevelItem>(__Gen_Delegate_Imp136);
            if (type == typeof(Action<SLGGame.CityBuildGuiWndBuildingShopItem, int>))
                return new Action<SLGGame.CityBuildGuiWndBuildingShopItem, int>(__Gen_Delegate_Imp137);
            if (type == typeof(Func<SLGGame.CityBuildGuiWndBuildingShopItem, bool>))
                return new Func<SLGGame.CityBuildGuiWndBuildingShopItem, bool>(__Gen_Delegate_Imp138);
            // Action<BaseBuildingModel, CityBuildingView> is one of three Actions over
            // BaseBuildingModel. The others are the one-argument form further down and
            // Action<ApparatusItemModel, BaseBuildingModel> near the end. The position of
            // BaseBuildingModel in the argument list is part of each type, so none of the three
            // stands in for another.
            if (type == typeof(Action<SLGGame.BaseBuildingModel, SLGGame.CityBuildingView>))
                return new Action<SLGGame.BaseBuildingModel, SLGGame.CityBuildingView>(__Gen_Delegate_Imp139);
            if (type == typeof(Action<SLGGame.GuiWndApparatusInfoItem, int>))
                return new Action<SLGGame.GuiWndApparatusInfoItem, int>(__Gen_Delegate_Imp140);
            if (type == typeof(Func<SLGGame.GuiWndApparatusInfoItem, bool>))
                return new Func<SLGGame.GuiWndApparatusInfoItem, bool>(__Gen_Delegate_Imp141);
            if (type == typeof(Action<SLGGame.GuiWndBuildingInfoItem, int>))
                return new Action<SLGGame.GuiWndBuildingInfoItem, int>(__Gen_Delegate_Imp142);
            if (type == typeof(Func<SLGGame.GuiWndBuildingInfoItem, bool>))
                return new Func<SLGGame.GuiWndBuildingInfoItem, bool>(__Gen_Delegate_Imp143);
            if (type == typeof(Action<SLGGame.BaseBuildingModel>))
                return new Action<SLGGame.BaseBuildingModel>(__Gen_Delegate_Imp144);
            if (type == typeof(Action<SLGGame.GuiWndBuildingListItem, int>))
                return new Action<SLGGame.GuiWndBuildingListItem, int>(__Gen_Delegate_Imp145);
            if (type == typeof(Func<SLGGame.GuiWndBuildingListItem, bool>))
                return new Func<SLGGame.GuiWndBuildingListItem, bool>(__Gen_Delegate_Imp146);
            // GuiWndBuildingUpgradeItem shares the UpgradeItem ending with the Apparatus,
            // AstrologResearch and ScienceResearch item types. The test looks only at full type
            // identity, so each of the four needs the two branches it has.
            if (type == typeof(Func<SLGGame.GuiWndBuildingUpgradeItem, bool>))
                return new Func<SLGGame.GuiWndBuildingUpgradeItem, bool>(__Gen_Delegate_Imp147);
            if (type == typeof(Action<SLGGame.GuiWndBuildingUpgradeItem>))
                return new Action<SLGGame.GuiWndBuildingUpgradeItem>(__Gen_Delegate_Imp148);
            if (type == typeof(Action<SLGGame.GuiWndSpeedUpItem, int>))
                return new Action<SLGGame.GuiWndSpeedUpItem, int>(__Gen_Delegate_Imp149);
            if (type == typeof(Func<SLGGame.GuiWndSpeedUpItem, bool>))
                return new Func<SLGGame.GuiWndSpeedUpItem, bool>(__Gen_Delegate_Imp150);
            if (type == typeof(Func<SLGGame.GuiWndScienceResearchUpgradeItem, bool>))
                return new Func<SLGGame.GuiWndScienceResearchUpgradeItem, bool>(__Gen_Delegate_Imp151);
            if (type == typeof(Action<SLGGame.GuiWndScienceResearchUpgradeItem>))
                return new Action<SLGGame.GuiWndScienceResearchUpgradeItem>(__Gen_Delegate_Imp152);
            if (type == typeof(Action<SLGGame.GuiWndHospitalGridItem, int>))
                return new Action<SLGGame.GuiWndHospitalGridItem, int>(__Gen_Delegate_Imp153);
            if (type == typeof(Func<SLGGame.GuiWndHospitalGridItem, bool>))
                return new Func<SLGGame.GuiWndHospitalGridItem, bool>(__Gen_Delegate_Imp154);
            if (type == typeof(Action<SLGGame.GuiWndSoliderManageItem, int>))
                return new Action<SLGGame.GuiWndSoliderManageItem, int>(__Gen_Delegate_Imp155);
            if (type == typeof(Func<SLGGame.GuiWndSoliderManageItem, bool>))
                return new Func<SLGGame.GuiWndSoliderManageItem, bool>(__Gen_Delegate_Imp156);
            if (type == typeof(Action<SLGGame.GUIWndGuildGiftItem, int>))
                return new Action<SLGGame.GUIWndGuildGiftItem, int>(__Gen_Delegate_Imp157);
            if (type == typeof(Func<SLGGame.GUIWndGuildGiftItem, bool>))
                return new Func<SLGGame.GUIWndGuildGiftItem, bool>(__Gen_Delegate_Imp158);
            if (type == typeof(Func<SLGGame.GUIWndCityBuffItem, bool>))
                return new Func<SLGGame.GUIWndCityBuffItem, bool>(__Gen_Delegate_Imp159);
            if (type == typeof(Action<SLGGame.GUIWndCityBuffItem>))
                return new Action<SLGGame.GUIWndCityBuffItem>(__Gen_Delegate_Imp160);
            // GUIWndGuildApplyedListItem and GUIWndGuildApplyMemberItem next have similar names
            // but separate pairs: Imp161 and Imp162, and Imp163 and Imp164.
            if (type == typeof(Func<SLGGame.GUIWndGuildApplyedListItem, bool>))
                return new Func<SLGGame.GUIWndGuildApplyedListItem, bool>(__Gen_Delegate_Imp161);
            if (type == typeof(Action<SLGGame.GUIWndGuildApplyedListItem>))
                return new Action<SLGGame.GUIWndGuildApplyedListItem>(__Gen_Delegate_Imp162);
            if (type == typeof(Func<SLGGame.GUIWndGuildApplyMemberItem, bool>))
                return new Func<SLGGame.GUIWndGuildApplyMemberItem, bool>(__Gen_Delegate_Imp163);
            if (type == typeof(Action<SLGGame.GUIWndGuildApplyMemberItem>))
                return new Action<SLGGame.GUIWndGuildApplyMemberItem>(__Gen_Delegate_Imp164);
            if (type == typeof(Func<SLGGame.GUIWndGuildCityItem, bool>))
                return new Func<SLGGame.GUIWndGuildCityItem, bool>(__Gen_Delegate_Imp165);
            if (type == typeof(Action<SLGGame.GUIWndGuildCityItem>))
                return new Action<SLGGame.GUIWndGuildCityItem>(__Gen_Delegate_Imp166);
            if (type == typeof(Func<SLGGame.GUIWndGuildDailyGoalsItem, bool>))
                return new Func<SLGGame.GUIWndGuildDailyGoalsItem, bool>(__Gen_Delegate_Imp167);
            if (type == typeof(Action<SLGGame.GUIWndGuildDailyGoalsItem>))
                return new Action<SLGGame.GUIWndGuildDailyGoalsItem>(__Gen_Delegate_Imp168);
            if (type == typeof(Func<SLGGame.GUIWndGuildFlagContainerItem, bool>))
                return new Func<SLGGame.GUIWndGuildFlagContainerItem, bool>(__Gen_Delegate_Imp169);
            if (type == typeof(Action<SLGGame.GUIWndGuildFlagContainerItem>))
                return new Action<SLGGame.GUIWndGuildFlagContainerItem>(__Gen_Delegate_Imp170);
            if (type == typeof(Func<SLGGame.GuiWndGuildInternalMemberItem, bool>))
                return new Func<SLGGame.GuiWndGuildInternalMemberItem, bool>(__Gen_Delegate_Imp171);
            if (type == typeof(Action<SLGGame.GuiWndGuildInternalMemberItem>))
                return new Action<SLGGame.GuiWndGuildInternalMemberItem>(__Gen_Delegate_Imp172);
            if (type == typeof(Func<SLGGame.GUIWndGuildInviteListItem, bool>))
                return new Func<SLGGame.GUIWndGuildInviteListItem, bool>(__Gen_Delegate_Imp173);
            if (type == typeof(Action<SLGGame.GUIWndGuildInviteListItem>))
                return new Action<SLGGame.GUIWndGuildInviteListItem>(__Gen_Delegate_Imp174);
            // GUIWndGuildJoinListItem uses the Action<Item, int> form, while
            // GUIWndGuildInviteListItem above uses the one-argument Action. Each request must use
            // the form listed for its item type.
            if (type == typeof(Action<SLGGame.GUIWndGuildJoinListItem, int>))
                return new Action<SLGGame.GUIWndGuildJoinListItem, int>(__Gen_Delegate_Imp175);
            if (type == typeof(Func<SLGGame.GUIWndGuildJoinListItem, bool>))
                return new Func<SLGGame.GUIWndGuildJoinListItem, bool>(__Gen_Delegate_Imp176);
            if (type == typeof(Action<SLGGame.GUIWndGuildLanguageSelectionItem, int>))
                return new Action<SLGGame.GUIWndGuildLanguageSelectionItem, int>(__Gen_Delegate_Imp177);
            if (type == typeof(Func<SLGGame.GUIWndGuildLanguageSelectionItem, bool>))
                return new Func<SLGGame.GUIWndGuildLanguageSelectionItem, bool>(__Gen_Delegate_Imp178);
            if (type == typeof(Func<SLGGame.GUIWndGuildPubItem, bool>))
                return new Func<SLGGame.GUIWndGuildPubItem, bool>(__Gen_Delegate_Imp179);
            if (type == typeof(Action<SLGGame.GUIWndGuildPubItem>))
                return new Action<SLGGame.GUIWndGuildPubItem>(__Gen_Delegate_Imp180);
            // GUIWndVisitCityItem is separate from GUIWndGuildCityItem above. Both names contain
            // City, but each type is reached only by its own pair.
            if (type == typeof(Action<SLGGame.GUIWndVisitCityItem, int>))
                return new Action<SLGGame.GUIWndVisitCityItem, int>(__Gen_Delegate_Imp181);
            if (type == typeof(Func<SLGGame.GUIWndVisitCityItem, bool>))
                return new Func<SLGGame.GUIWndVisitCityItem, bool>(__Gen_Delegate_Imp182);
            if (type == typeof(Action<SLGGame.GUIWndEquipInfoItem, int>))
                return new Action<SLGGame.GUIWndEquipInfoItem, int>(__Gen_Delegate_Imp183);
            if (type == typeof(Func<SLGGame.GUIWndEquipInfoItem, bool>))
                return new Func<SLGGame.GUIWndEquipInfoItem, bool>(__Gen_Delegate_Imp184);
            if (type == typeof(Action<SLGGame.GUIWndHeroIconListItem, int>))
                return new Action<SLGGame.GUIWndHeroIconListItem, int>(__Gen_Delegate_Imp185);
            if (type == typeof(Func<SLGGame.GUIWndHeroIconListItem, bool>))
                return new Func<SLGGame.GUIWndHeroIconListItem, bool>(__Gen_Delegate_Imp186);
            if (type == typeof(Action<SLGGame.GUIWndHeroListItem, int>))
                return new Action<SLGGame.GUIWndHeroListItem, int>(__Gen_Delegate_Imp187);
            if (type == typeof(Func<SLGGame.GUIWndHeroListItem, bool>))
                return new Func<SLGGame.GUIWndHeroListItem, bool>(__Gen_Delegate_Imp188);
            // GUIWndHeroManualListItem, GUIWndHeroListItem and GUIWndHeroIconListItem are
            // unrelated for this test, and each pair is reached only by its own item type.
            if (type == typeof(Action<SLGGame.GUIWndHeroManualListItem, int>))
                return new Action<SLGGame.GUIWndHeroManualListItem, int>(__Gen_Delegate_Imp189);
            if (type == typeof(Func<SLGGame.GUIWndHeroManualListItem, bool>))
                return new Func<SLGGame.GUIWndHeroManualListItem, bool>(__Gen_Delegate_Imp190);
            if (type == typeof(Action<SLGGame.GUIWndHeroSelectItem, int>))
                return new Action<SLGGame.GUIWndHeroSelectItem, int>(__Gen_Delegate_Imp191);
            if (type == typeof(Func<SLGGame.GUIWndHeroSelectItem, bool>))
                return new Func<SLGGame.GUIWndHeroSelectItem, bool>(__Gen_Delegate_Imp192);
            // GUIWndBattleShadowDetailItem follows the order Func, then one-argument Action, with
            // Imp193 and Imp194. The hero item pairs above put Action<Item, int> first.
            if (type == typeof(Func<SLGGame.GUIWndBattleShadowDetailItem, bool>))
                return new Func<SLGGame.GUIWndBattleShadowDetailItem, bool>(__Gen_Delegate_Imp193);
            if (type == typeof(Action<SLGGame.GUIWndBattleShadowDetailItem>))
                return new Action<SLGGame.GUIWndBattleShadowDetailItem>(__Gen_Delegate_Imp194);
            if (type == typeof(Action<SLGGame.GUIWndKingdomGuildTitleSelectItem, int>))
                return new Action<SLGGame.GUIWndKingdomGuildTitleSelectItem, int>(__Gen_Delegate_Imp195);
            if (type == typeof(Func<SLGGame.GUIWndKingdomGuildTitleSelectItem, bool>))
                return new Func<SLGGame.GUIWndKingdomGuildTitleSelectItem, bool>(__Gen_Delegate_Imp196);
            if (type == typeof(Func<SLGGame.GUIWndKingdomPersonalTitleItem, bool>))
                return new Func<SLGGame.GUIWndKingdomPersonalTitleItem, bool>(__Gen_Delegate_Imp197);
            if (type == typeof(Action<SLGGame.GUIWndKingdomPersonalTitleItem>))
                return new Action<SLGGame.GUIWndKingdomPersonalTitleItem>(__Gen_Delegate_Imp198);
            if (type == typeof(Action<SLGGame.GUIWndKingdomPersonalTitleSelectItem, int>))
                return new Action<SLGGame.GUIWndKingdomPersonalTitleSelectItem, int>(__Gen_Delegate_Imp199);
            if (type == typeof(Func<SLGGame.GUIWndKingdomPersonalTitleSelectItem, bool>))
                return new Func<SLGGame.GUIWndKingdomPersonalTitleSelectItem, bool>(__Gen_Delegate_Imp200);
            // GUIWndBuildingSetJobItem is separate from the GuiWnd-prefixed building items earlier
            // in the chain, such as GuiWndBuildingListItem and GuiWndBuildingInfoItem. Its pair is
            // Imp201 and Imp202.
            if (type == typeof(Func<SLGGame.GUIWndBuildingSetJobItem, bool>))
                return new Func<SLGGame.GUIWndBuildingSetJobItem, bool>(__Gen_Delegate_Imp201);
            if (type == typeof(Action<SLGGame.GUIWndBuildingSetJobItem>))
                return new Action<SLGGame.GUIWndBuildingSetJobItem>(__Gen_Delegate_Imp202);
            // GUIWndHeroSelectNewItem has three branches in all: this Action<Item, int>, the
            // Func<Item, bool> next, and a one-argument Action near the end. GUIWndHeroSelectItem
            // above is a different type with its own pair.
            if (type == typeof(Action<SLGGame.GUIWndHeroSelectNewItem, int>))
                return new Action<SLGGame.GUIWndHeroSelectNewItem, int>(__Gen_Delegate_Imp203);
            if (type == typeof(Func<SLGGame.GUIWndHeroSelectNewItem, bool>))
                return new Func<SLGGame.GUIWndHeroSelectNewItem, bool>(__Gen_Delegate_Imp204);
            // GUIWndBackpackItem appears with two arities: here with an int, and as a
            // single-argument Action further down (Imp209). The two branches are not
            // interchangeable.
            if (type == typeof(Action<SLGGame.GUIWndBackpackItem, int>))
                return new Action<SLGGame.GUIWndBackpackItem, int>(__Gen_Delegate_Imp205);
            if (type == typeof(Func<SLGGame.GUIWndBackpackItem, bool>))
                return new Func<SLGGame.GUIWndBackpackItem, bool>(__Gen_Delegate_Imp206);
            if (type == typeof(Func<SLGGame.GUIWndItemUseItem, bool>))
                return new Func<SLGGame.GUIWndItemUseItem, bool>(__Gen_Delegate_Imp207);
            if (type == typeof(Action<SLGGame.GUIWndItemUseItem>))
                return new Action<SLGGame.GUIWndItemUseItem>(__Gen_Delegate_Imp208);
            if (type == typeof(Action<SLGGame.GUIWndBackpackItem>))
                return new Action<SLGGame.GUIWndBackpackItem>(__Gen_Delegate_Imp209);
            if (type == typeof(Func<SLGGame.GUIWndResBundleUseItem, bool>))
                return new Func<SLGGame.GUIWndResBundleUseItem, bool>(__Gen_Delegate_Imp210);
            if (type == typeof(Action<SLGGame.GUIWndResBundleUseItem>))
                return new Action<SLGGame.GUIWndResBundleUseItem>(__Gen_Delegate_Imp211);
            if (type == typeof(Func<SLGGame.GUIWndHeroUpgradeItem, bool>))
                return new Func<SLGGame.GUIWndHeroUpgradeItem, bool>(__Gen_Delegate_Imp212);
            if (type == typeof(Action<SLGGame.GUIWndHeroUpgradeItem>))
                return new Action<SLGGame.GUIWndHeroUpgradeItem>(__Gen_Delegate_Imp213);
            if (type == typeof(Func<SLGGame.GUIWndLevelRewardItem, bool>))
                return new Func<SLGGame.GUIWndLevelRewardItem, bool>(__Gen_Delegate_Imp214);
            if (type == typeof(Action<SLGGame.GUIWndLevelRewardItem>))
                return new Action<SLGGame.GUIWndLevelRewardItem>(__Gen_Delegate_Imp215);
            // WCGPGUIWndSDKLoginGridItem is referenced without a namespace, unlike the SLGGame
            // item types around it. Moving it into a namespace changes the type this branch
            // compares against.
            if (type == typeof(Func<WCGPGUIWndSDKLoginGridItem, bool>))
                return new Func<WCGPGUIWndSDKLoginGridItem, bool>(__Gen_Delegate_Imp216);
            if (type == typeof(Action<WCGPGUIWndSDKLoginGridItem>))
                return new Action<WCGPGUIWndSDKLoginGridItem>(__Gen_Delegate_Imp217);
            // WCGPGUIWndAcountGridItem is qualified with SLGGame and has only the Action<Item,
            // int> form, so a Func<WCGPGUIWndAcountGridItem, bool> request has no branch and
            // returns null.
            if (type == typeof(Action<SLGGame.WCGPGUIWndAcountGridItem, int>))
                return new Action<SLGGame.WCGPGUIWndAcountGridItem, int>(__Gen_Delegate_Imp218);
            if (type == typeof(Func<SLGGame.GUIWndMailListItem, bool>))
                return new Func<SLGGame.GUIWndMailListItem, bool>(__Gen_Delegate_Imp219);
            if (type == typeof(Action<SLGGame.GUIWndMailListItem>))
                return new Action<SLGGame.GUIWndMailListItem>(__Gen_Delegate_Imp220);
            // GUIWndPlayerAttributeItem, GUIWndPlayerIconSelectItem and
            // GUIWndPlayerTalentBonusItem use Action<Item, int>, while
            // GUIWndPlayerStrengthPointItem after them uses the one-argument Action. Only the
            // listed form resolves.
            if (type == typeof(Action<SLGGame.GUIWndPlayerAttributeItem, int>))
                return new Action<SLGGame.GUIWndPlayerAttributeItem, int>(__Gen_Delegate_Imp221);
            if (type == typeof(Func<SLGGame.GUIWndPlayerAttributeItem, bool>))
                return new Func<SLGGame.GUIWndPlayerAttributeItem, bool>(__Gen_Delegate_Imp222);
            if (type == typeof(Action<SLGGame.GUIWndPlayerIconSelectItem, int>))
                return new Action<SLGGame.GUIWndPlayerIconSelectItem, int>(__Gen_Delegate_Imp223);
            if (type == typeof(Func<SLGGame.GUIWndPlayerIconSelectItem, bool>))
                return new Func<SLGGame.GUIWndPlayerIconSelectItem, bool>(__Gen_Delegate_Imp224);
            if (type == typeof(Action<SLGGame.GUIWndPlayerTalentBonusItem, int>))
                return new Action<SLGGame.GUIWndPlayerTalentBonusItem, int>(__Gen_Delegate_Imp225);
            if (type == typeof(Func<SLGGame.GUIWndPlayerTalentBonusItem, bool>))
                return new Func<SLGGame.GUIWndPlayerTalentBonusItem, bool>(__Gen_Delegate_Imp226);
            if (type == typeof(Func<SLGGame.GUIWndPlayerStrengthPointItem, bool>))
                return new Func<SLGGame.GUIWndPlayerStrengthPointItem, bool>(__Gen_Delegate_Imp227);
            if (type == typeof(Action<SLGGame.GUIWndPlayerStrengthPointItem>))
                return new Action<SLGGame.GUIWndPlayerStrengthPointItem>(__Gen_Delegate_Imp228);
            if (type == typeof(Action<SLGGame.GUIWndLeaderBoardItem, int>))
                return new Action<SLGGame.GUIWndLeaderBoardItem, int>(__Gen_Delegate_Imp229);
            if (type == typeof(Func<SLGGame.GUIWndLeaderBoardItem, bool>))
                return new Func<SLGGame.GUIWndLeaderBoardItem, bool>(__Gen_Delegate_Imp230);
            if (type == typeof(Action<SLGGame.GuiWndDailyCheckinGridItem, int>))
                return new Action<SLGGame.GuiWndDailyCheckinGridItem, int>(__Gen_Delegate_Imp231);
            if (type == typeof(Func<SLGGame.GuiWndDailyCheckinGridItem, bool>))
                return new Func<SLGGame.GuiWndDailyCheckinGridItem, bool>(__Gen_Delegate_Imp232);
            if (type == typeof(Action<SLGGame.GUIWndMonthlyCardHeroSelectGridItem, int>))
                return new Action<SLGGame.GUIWndMonthlyCardHeroSelectGridItem, int>(__Gen_Delegate_Imp233);
            if (type == typeof(Func<SLGGame.GUIWndMonthlyCardHeroSelectGridItem, bool>))
                return new Func<SLGGame.GUIWndMonthlyCardHeroSelectGridItem, bool>(__Gen_Delegate_Imp234);
            // The three recharge gift grid item types here and next, RechargeGiftBagDetails,
            // RechargeGift and SubRechargeGift, have overlapping names but are distinct types.
            // Each is matched only by its own pair, from Imp235 to Imp240.
            if (type == typeof(Action<SLGGame.GuiWndRechargeGiftBagDetailsGridItem, int>))
                return new Action<SLGGame.GuiWndRechargeGiftBagDetailsGridItem, int>(__Gen_Delegate_Imp235);
            if (type == typeof(Func<SLGGame.GuiWndRechargeGiftBagDetailsGridItem, bool>))
                return new Func<SLGGame.GuiWndRechargeGiftBagDetailsGridItem, bool>(__Gen_Delegate_Imp236);
            if (type == typeof(Action<SLGGame.GuiWndRechargeGiftGridItem, int>))
                return new Action<SLGGame.GuiWndRechargeGiftGridItem, int>(__Gen_Delegate_Imp237);
            if (type == typeof(Func<SLGGame.GuiWndRechargeGiftGridItem, bool>))
                return new Func<SLGGame.GuiWndRechargeGiftGridItem, bool>(__Gen_Delegate_Imp238);
            if (type == typeof(Action<SLGGame.GuiWndSubRechargeGiftGridItem, int>))
                return new Action<SLGGame.GuiWndSubRechargeGiftGridItem, int>(__Gen_Delegate_Imp239);
            if (type == typeof(Func<SLGGame.GuiWndSubRechargeGiftGridItem, bool>))
                return new Func<SLGGame.GuiWndSubRechargeGiftGridItem, bool>(__Gen_Delegate_Imp240);
            if (type == typeof(Action<SLGGame.GUIWndSelectItem, int>))
                return new Action<SLGGame.GUIWndSelectItem, int>(__Gen_Delegate_Imp241);
            if (type == typeof(Func<SLGGame.GUIWndSelectItem, bool>))
                return new Func<SLGGame.GUIWndSelectItem, bool>(__Gen_Delegate_Imp242);
            if (type == typeof(Func<SLGGame.GUIWndBuffShopItem, bool>))
                return new Func<SLGGame.GUIWndBuffShopItem, bool>(__Gen_Delegate_Imp243);
            if (type == typeof(Action<SLGGame.GUIWndBuffShopItem>))
                return new Action<SLGGame.GUIWndBuffShopItem>(__Gen_Delegate_Imp244);
            if (type == typeof(Action<SLGGame.GUIWndRechargeShopItem, int>))
                return new Action<SLGGame.GUIWndRechargeShopItem, int>(__Gen_Delegate_Imp245);
            if (type == typeof(Func<SLGGame.GUIWndRechargeShopItem, bool>))
                return new Func<SLGGame.GUIWndRechargeShopItem, bool>(__Gen_Delegate_Imp246);
            // GUIWndShopItem, GUIWndBuffShopItem, GUIWndRechargeShopItem and
            // GUIWndActivityShopItem share a name ending but not an identity. The == test also
            // ignores any base class an item type has, so a delegate over a derived item type
            // never reaches a branch written for its base.
            if (type == typeof(Func<SLGGame.GUIWndShopItem, bool>))
                return new Func<SLGGame.GUIWndShopItem, bool>(__Gen_Delegate_Imp247);
            if (type == typeof(Action<SLGGame.GUIWndShopItem>))
                return new Action<SLGGame.GUIWndShopItem>(__Gen_Delegate_Imp248);
            if (type == typeof(Func<SLGGame.GUIWndSpecialGiftPreviewItem, bool>))
                return new Func<SLGGame.GUIWndSpecialGiftPreviewItem, bool>(__Gen_Delegate_Imp249);
            if (type == typeof(Action<SLGGame.GUIWndSpecialGiftPreviewItem>))
                return new Action<SLGGame.GUIWndSpecialGiftPreviewItem>(__Gen_Delegate_Imp250);
            // GUIWndTaskListNewItem1 and GUIWndTaskListNewItem are different types, each with its
            // own Action and Func branches. A request for one never reaches the other's Imp.
            if (type == typeof(Action<SLGGame.GUIWndTaskListNewItem1, int>))
                return new Action<SLGGame.GUIWndTaskListNewItem1, int>(__Gen_Delegate_Imp251);
            if (type == typeof(Func<SLGGame.GUIWndTaskListNewItem1, bool>))
                return new Func<SLGGame.GUIWndTaskListNewItem1, bool>(__Gen_Delegate_Imp252);
            // GUIWndActivityRoadToConquestItem sits between the two task list item types but
            // matches neither of them. Its pair is Imp253 and Imp254.
            if (type == typeof(Func<SLGGame.GUIWndActivityRoadToConquestItem, bool>))
                return new Func<SLGGame.GUIWndActivityRoadToConquestItem, bool>(__Gen_Delegate_Imp253);
            if (type == typeof(Action<SLGGame.GUIWndActivityRoadToConquestItem>))
                return new Action<SLGGame.GUIWndActivityRoadToConquestItem>(__Gen_Delegate_Imp254);
            if (type == typeof(Action<SLGGame.GUIWndTaskListNewItem>))
                return new Action<SLGGame.GUIWndTaskListNewItem>(__Gen_Delegate_Imp255);
            if (type == typeof(Func<SLGGame.GUIWndTaskListNewItem, bool>))
                return new Func<SLGGame.GUIWndTaskListNewItem, bool>(__Gen_Delegate_Imp256);
            // GUIWndHeroGoForTeamAllocate has no Item suffix but follows the same Action<Item,
            // int> and Func<Item, bool> pattern, with Imp257 and Imp258.
            if (type == typeof(Action<SLGGame.GUIWndHeroGoForTeamAllocate, int>))
                return new Action<SLGGame.GUIWndHeroGoForTeamAllocate, int>(__Gen_Delegate_Imp257);
            if (type == typeof(Func<SLGGame.GUIWndHeroGoForTeamAllocate, bool>))
                return new Func<SLGGame.GUIWndHeroGoForTeamAllocate, bool>(__Gen_Delegate_Imp258);
            // GUIWndAstrologyTeamItem is separate from AstrologyItemModel further down, which
            // appears only inside a two-argument Action.
            if (type == typeof(Func<SLGGame.GUIWndAstrologyTeamItem, bool>))
                return new Func<SLGGame.GUIWndAstrologyTeamItem, bool>(__Gen_Delegate_Imp259);
            if (type == typeof(Action<SLGGame.GUIWndAstrologyTeamItem>))
                return new Action<SLGGame.GUIWndAstrologyTeamItem>(__Gen_Delegate_Imp260);
            if (type == typeof(Func<SLGGame.GUIWndHaloItem, bool>))
                return new Func<SLGGame.GUIWndHaloItem, bool>(__Gen_Delegate_Imp261);
            // Example: Func<GUIWndHaloItem, bool> is tested against every earlier branch and fails
            // each, because none names GUIWndHaloItem. It then returns a delegate bound to Imp261,
            // and the Action partner next returns Imp262.
            if (type == typeof(Action<SLGGame.GUIWndHaloItem>))
                return new Action<SLGGame.GUIWndHaloItem>(__Gen_Delegate_Imp262);
            if (type == typeof(Func<SLGGame.GUIWndSoliderQueryItem, bool>))
                return new Func<SLGGame.GUIWndSoliderQueryItem, bool>(__Gen_Delegate_Imp263);
            if (type == typeof(Action<SLGGame.GUIWndSoliderQueryItem>))
                return new Action<SLGGame.GUIWndSoliderQueryItem>(__Gen_Delegate_Imp264);
            // GUIWndBestowItem, GUIWndCityContentionWarItem, GUIWndInvadeItem and
            // GUIWndRadarGridItem each put Action<Item, int> before Func<Item, bool>, taking
            // Imp265 to Imp272 in pairs.
            if (type == typeof(Action<SLGGame.GUIWndBestowItem, int>))
                return new Action<SLGGame.GUIWndBestowItem, int>(__Gen_Delegate_Imp265);
            if (type == typeof(Func<SLGGame.GUIWndBestowItem, bool>))
                return new Func<SLGGame.GUIWndBestowItem, bool>(__Gen_Delegate_Imp266);
            if (type == typeof(Action<SLGGame.GUIWndCityContentionWarItem, int>))
                return new Action<SLGGame.GUIWndCityContentionWarItem, int>(__Gen_Delegate_Imp267);
            if (type == typeof(Func<SLGGame.GUIWndCityContentionWarItem, bool>))
                return new Func<SLGGame.GUIWndCityContentionWarItem, bool>(__Gen_Delegate_Imp268);
            if (type == typeof(Action<SLGGame.GUIWndInvadeItem, int>))
                return new Action<SLGGame.GUIWndInvadeItem, int>(__Gen_Delegate_Imp269);
            if (type == typeof(Func<SLGGame.GUIWndInvadeItem, bool>))
                return new Func<SLGGame.GUIWndInvadeItem, bool>(__Gen_Delegate_Imp270);
            // GUIWndRadarGridItem closes the run of UI item pairs. The branches after it go back
            // to Actions and Funcs over bool, long, XLua types and fsm types.
            if (type == typeof(Action<SLGGame.GUIWndRadarGridItem, int>))
                return new Action<SLGGame.GUIWndRadarGridItem, int>(__Gen_Delegate_Imp271);
            if (type == typeof(Func<SLGGame.GUIWndRadarGridItem, bool>))
                return new Func<SLGGame.GUIWndRadarGridItem, bool>(__Gen_Delegate_Imp272);
            if (type == typeof(Action<bool, string, string>))
                return new Action<bool, string, string>(__Gen_Delegate_Imp273);
            // Action<bool, long> is one of several two-argument Actions led by bool, with
            // Action<bool, string>, Action<bool, TurnBasedMatch> and Action<bool,
            // PointerEventData>. Only the second argument tells them apart, and each has its own
            // Imp.
            if (type == typeof(Action<bool, long>))
                return new Action<bool, long>(__Gen_Delegate_Imp274);
            // Action<LuaEnv, ObjectTranslator> takes two XLua types in that order. It is a plain
            // generic Action and matches none of the named XLua delegates listed above.
            if (type == typeof(Action<LuaEnv, ObjectTranslator>))
                return new Action<LuaEnv, ObjectTranslator>(__Gen_Delegate_Imp275);
            // Func<object, bool> is the only Func over object with a bool result. Func's
            // contravariant input does not make it match any Func<Item, bool> request above, and
            // none of those match a Func<object, bool> request.
            if (type == typeof(Func<object, bool>))
                return new Func<object, bool>(__Gen_Delegate_Imp276);
            // Action<IntPtr> takes the same IntPtr parameter as lua_CSFunction callbacks such as
            // __CastFrom. lua_CSFunction also returns int and is a different delegate type, so
            // each request reaches only its own branch, Imp277 or Imp27.
            if (type == typeof(Action<IntPtr>))
                return new Action<IntPtr>(__Gen_Delegate_Imp277);
            // Func<int, LuaEnv, LuaBase> and Func<double, double, double> are the only Funcs with
            // two inputs. A request matches here only with inputs int and LuaEnv, in that order,
            // and a LuaBase result.
            if (type == typeof(Func<int, LuaEnv, LuaBase>))
                return new Func<int, LuaEnv, LuaBase>(__Gen_Delegate_Imp278);
            // Func<fsm.State, fsm.State> returns a State, while Action<fsm.State, fsm.State>
            // further down returns nothing. They are different types and each has its own Imp.
            if (type == typeof(Func<fsm.State, fsm.State>))
                return new Func<fsm.State, fsm.State>(__Gen_Delegate_Imp279);
            if (type == typeof(Action<fsm.Transition>))
                return new Action<fsm.Transition>(__Gen_Delegate_Imp280);
            if (type == typeof(Action<fsm.State, fsm.State>))
                return new Action<fsm.State, fsm.State>(__Gen_Delegate_Imp281);
            // Three branches name fsm.State: the Func above, the two-argument Action above and
            // this one-argument Action, with Imp279, Imp281 and Imp282. Action<fsm.Transition>
            // between them is the only Transition form.
            if (type == typeof(Action<fsm.State>))
                return new Action<fsm.State>(__Gen_Delegate_Imp282);
            // The match is on the exact parameter list RectTransform, int, int. Action<int, int,
            // int> further down is a different type.
            if (type == typeof(Action<UnityEngine.RectTransform, int, int>))
                return new Action<UnityEngine.RectTransform, int, int>(__Gen_Delegate_Imp283);
            // Action<GuildInternalInfo> takes the object itself, while the guild member and city
            // types below are wrapped in Dictionary<long, T>. A request for
            // Action<GuildMemberInfo> without the dictionary has no branch.
            if (type == typeof(Action<SLGGame.GuildInternalInfo>))
                return new Action<SLGGame.GuildInternalInfo>(__Gen_Delegate_Imp284);
            // Each Dictionary<long, T> closed type is matched separately, so the GuildMemberInfo,
            // GuildMemberBasicInfo, GuildCityInfo and PubTask dictionaries each need their own
            // branch.
            if (type == typeof(Action<Dictionary<long, SLGGame.GuildMemberInfo>>))
                return new Action<Dictionary<long, SLGGame.GuildMemberInfo>>(__Gen_Delegate_Imp285);
            if (type == typeof(Action<Dictionary<long, SLGGame.GuildMemberBasicInfo>>))
                return new Action<Dictionary<long, SLGGame.GuildMemberBasicInfo>>(__Gen_Delegate_Imp286);
            if (type == typeof(Action<Dictionary<long, SLGGame.GuildCityInfo>>))
                return new Action<Dictionary<long, SLGGame.GuildCityInfo>>(__Gen_Delegate_Imp287);
            // The element type is GC2GS.GC2GS_CityScience, and the match is on the whole closed
            // List type. Another list element type would not match this branch.
            if (type == typeof(Action<List<GC2GS.GC2GS_CityScience>>))
                return new Action<List<GC2GS.GC2GS_CityScience>>(__Gen_Delegate_Imp288);
            // Action<Dictionary<long, PubTask>> comes after the GC2GS list form rather than beside
            // the other dictionary Actions. Position in the chain does not group types; only
            // identity decides.
            if (type == typeof(Action<Dictionary<long, SLGGame.PubTask>>))
                return new Action<Dictionary<long, SLGGame.PubTask>>(__Gen_Delegate_Imp289);
            // Action<BRIDAVEXAppLoginPlatformType> takes an unqualified type and maps to Imp290,
            // which no other branch uses.
            if (type == typeof(Action<BRIDAVEXAppLoginPlatformType>))
                return new Action<BRIDAVEXAppLoginPlatformType>(__Gen_Delegate_Imp290);
            // The four SLGReflectionMethodsCache callbacks each map to a separate Imp from 291 to
            // 294. None of them shares a method, even though they are declared in the same class.
            if (type == typeof(SLGGame.UIComponent.SLGReflectionMethodsCache.Raycast3DCallback))
                return new SLGGame.UIComponent.SLGReflectionMethodsCache.Raycast3DCallback(__Gen_Delegate_Imp291);
            if (type == typeof(SLGGame.UIComponent.SLGReflectionMethodsCache.RaycastAllCallback))
                return new SLGGame.UIComponent.SLGReflectionMethodsCache.RaycastAllCallback(__Gen_Delegate_Imp292);
            if (type == typeof(SLGGame.UIComponent.SLGReflectionMethodsCache.Raycast2DCallback))
                return new SLGGame.UIComponent.SLGReflectionMethodsCache.Raycast2DCallback(__Gen_Delegate_Imp293);
            if (type == typeof(SLGGame.UIComponent.SLGReflectionMethodsCache.GetRayIntersectionAllCallback))
                return new SLGGame.UIComponent.SLGReflectionMethodsCache.GetRayIntersectionAllCallback(__Gen_Delegate_Imp294);
            // Action<int, int, int> is separate from Action<int, int>, which uses Imp24. Arity is
            // part of the type identity.
            if (type == typeof(Action<int, int, int>))
                return new Action<int, int, int>(__Gen_Delegate_Imp295);
            // Action<ApparatusItemModel> and the two-argument form next, with BaseBuildingModel
            // second, are separate types. A request for the two-argument form must name
            // ApparatusItemModel first to reach Imp297.
            if (type == typeof(Action<SLGGame.ApparatusItemModel>))
                return new Action<SLGGame.ApparatusItemModel>(__Gen_Delegate_Imp296);
            if (type == typeof(Action<SLGGame.ApparatusItemModel, SLGGame.BaseBuildingModel>))
                return new Action<SLGGame.ApparatusItemModel, SLGGame.BaseBuildingModel>(__Gen_Delegate_Imp297);
            // Action<int, long> is distinct from Action<long, long> (Imp76) and Action<int, int>
            // (Imp24). Argument order and types must match exactly.
            if (type == typeof(Action<int, long>))
                return new Action<int, long>(__Gen_Delegate_Imp298);
            // The first parameter is the enum SLGGame.RefData.EnumItemType, so Action<int, int>
            // does not match here even though an enum value converts to int.
            if (type == typeof(Action<SLGGame.RefData.EnumItemType, int>))
                return new Action<SLGGame.RefData.EnumItemType, int>(__Gen_Delegate_Imp299);
            // Both arguments here are AstrologyItemModel, and the next branch takes two
            // ScienceItemModel values. A mixed pair such as Action<AstrologyItemModel,
            // ScienceItemModel> has no branch and returns null.
            if (type == typeof(Action<SLGGame.AstrologyItemModel, SLGGame.AstrologyItemModel>))
                return new Action<SLGGame.AstrologyItemModel, SLGGame.AstrologyItemModel>(__Gen_Delegate_Imp300);
            if (type == typeof(Action<SLGGame.ScienceItemModel, SLGGame.ScienceItemModel>))
                return new Action<SLGGame.ScienceItemModel, SLGGame.ScienceItemModel>(__Gen_Delegate_Imp301);
            // GuildInfo, GuildInvitationInfo and GuildApplyInfo get single-argument Actions with
            // Imp302 to Imp304. These are separate from the Dictionary<long, T> forms and from
            // Action<GuildInternalInfo> above.
            if (type == typeof(Action<SLGGame.GuildInfo>))
                return new Action<SLGGame.GuildInfo>(__Gen_Delegate_Imp302);
            if (type == typeof(Action<SLGGame.GuildInvitationInfo>))
                return new Action<SLGGame.GuildInvitationInfo>(__Gen_Delegate_Imp303);
            if (type == typeof(Action<SLGGame.GuildApplyInfo>))
                return new Action<SLGGame.GuildApplyInfo>(__Gen_Delegate_Imp304);
            // Action<int?> is a different type from Action<int> above, so it gets its own branch
            // and Imp305. A request for one never returns the other.
            if (type == typeof(Action<int?>))
                return new Action<int?>(__Gen_Delegate_Imp305);
            // The GUIWndSub...Tab types here and below (MemberSort, HeroArmy, HeroCamp, HeroList
            // and HegemonyArea) appear only as one-argument Actions. Unlike the list items, they
            // have no Func<Tab, bool> partner.
            if (type == typeof(Action<SLGGame.GUIWndSubMemberSortTab>))
                return new Action<SLGGame.GUIWndSubMemberSortTab>(__Gen_Delegate_Imp306);
            // DataHero is nested in SLGGame.HeroModule, and the Action over it, with Imp307, is
            // the only branch naming that type.
            if (type == typeof(Action<SLGGame.HeroModule.DataHero>))
                return new Action<SLGGame.HeroModule.DataHero>(__Gen_Delegate_Imp307);
            if (type == typeof(Action<SLGGame.GUIWndHeroInfoTog>))
                return new Action<SLGGame.GUIWndHeroInfoTog>(__Gen_Delegate_Imp308);
            if (type == typeof(Action<SLGGame.ItemReward>))
                return new Action<SLGGame.ItemReward>(__Gen_Delegate_Imp309);
            if (type == typeof(Action<SLGGame.GUIWndSubHeroArmyTab>))
                return new Action<SLGGame.GUIWndSubHeroArmyTab>(__Gen_Delegate_Imp310);
            if (type == typeof(Action<SLGGame.GUIWndSubHeroCampTab>))
                return new Action<SLGGame.GUIWndSubHeroCampTab>(__Gen_Delegate_Imp311);
            // The second parameter is EnumEquipSlot. This type differs from any Action over
            // EquipmentInfo alone.
            if (type == typeof(Action<SLGGame.EquipmentInfo, SLGGame.RefData.EnumEquipSlot>))
                return new Action<SLGGame.EquipmentInfo, SLGGame.RefData.EnumEquipSlot>(__Gen_Delegate_Imp312);
            if (type == typeof(Action<SLGGame.GUIWndSubHeroListTab>))
                return new Action<SLGGame.GUIWndSubHeroListTab>(__Gen_Delegate_Imp313);
            if (type == typeof(Action<SLGGame.GUIWndSubSkillItem>))
                return new Action<SLGGame.GUIWndSubSkillItem>(__Gen_Delegate_Imp314);
            // Action<GUIWndHeroSelectNewItem> differs from the Action<GUIWndHeroSelectNewItem,
            // int> branch above only in arity, and maps to Imp315.
            if (type == typeof(Action<SLGGame.GUIWndHeroSelectNewItem>))
                return new Action<SLGGame.GUIWndHeroSelectNewItem>(__Gen_Delegate_Imp315);
            // Action<GUIWndEquipInfoItem> is likewise separate from the two-argument form above,
            // and uses Imp316.
            if (type == typeof(Action<SLGGame.GUIWndEquipInfoItem>))
                return new Action<SLGGame.GUIWndEquipInfoItem>(__Gen_Delegate_Imp316);
            // Action<GUIWndRewardBoxItem> and Action<GUIWndTaskBoxItem> further down are
            // one-argument Actions with no Func partner, using Imp317 and Imp321.
            if (type == typeof(Action<SLGGame.GUIWndRewardBoxItem>))
                return new Action<SLGGame.GUIWndRewardBoxItem>(__Gen_Delegate_Imp317);
            if (type == typeof(Action<int, SLGGame.ItemReward>))
                return new Action<int, SLGGame.ItemReward>(__Gen_Delegate_Imp318);
            // HeroRune paired with an int forms its own closed type and uses Imp319.
            if (type == typeof(Action<SLGGame.RefData.HeroRune, int>))
                return new Action<SLGGame.RefData.HeroRune, int>(__Gen_Delegate_Imp319);
            // Action<ItemReward, bool> is separate from both Action<ItemReward> (Imp309) and
            // Action<int, ItemReward> (Imp318). Parameter order matters.
            if (type == typeof(Action<SLGGame.ItemReward, bool>))
                return new Action<SLGGame.ItemReward, bool>(__Gen_Delegate_Imp320);
            if (type == typeof(Action<SLGGame.GUIWndTaskBoxItem>))
                return new Action<SLGGame.GUIWndTaskBoxItem>(__Gen_Delegate_Imp321);
            // This single-argument Action for GUIWndTaskListNewItem1 is separate from the
            // Action<GUIWndTaskListNewItem1, int> branch above, and uses Imp322.
            if (type == typeof(Action<SLGGame.GUIWndTaskListNewItem1>))
                return new Action<SLGGame.GUIWndTaskListNewItem1>(__Gen_Delegate_Imp322);
            // GUIWndTreasureQualityTog, like GUIWndHeroInfoTog above, appears only as a
            // one-argument Action, so a Func over either type with a bool result returns null.
            if (type == typeof(Action<SLGGame.GUIWndTreasureQualityTog>))
                return new Action<SLGGame.GUIWndTreasureQualityTog>(__Gen_Delegate_Imp323);
            // Example: a request for Action<GUIWndSubHegemonyAreaTab> fails more than three
            // hundred earlier tests and matches here, last in the chain. It returns a delegate
            // bound to Imp324, the highest Imp number built anywhere in the method.
            if (type == typeof(Action<SLGGame.GUIWndSubHegemonyAreaTab>))
                return new Action<SLGGame.GUIWndSubHegemonyAreaTab>(__Gen_Delegate_Imp324);
            // Reached for any type not listed above, including null. A caller that invokes or
            // casts the result without a null check fails only for those types. To support a new
            // delegate type, add a branch above this line. Reuse an existing Imp only if its
            // method converts to the new delegate; otherwise add a new Imp method to this partial
            // class.
            return null;
        }
    }
}
