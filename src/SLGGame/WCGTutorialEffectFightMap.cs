/*
 * Tutorial effect handlers for battle and adventure steps, each reporting its own
 * SLGTutorialEffectType. Several handlers have empty bodies and only stand for their effect type.
 * EnterAdventure and EndAdventure forward a tutorial message straight to the effect manager's
 * ReceiveMsg and give the manager a recAction that unsubscribes again. EnterAdventureLevel filters
 * the enter message by battle level and advances the step itself. HideBattleFunc sets the battle
 * button state from an index.
 */
using System;
using System.Linq;

namespace SLGGame
{
    #region 战斗地图引导

    /// <summary>
    /// Applying the FIRST_ENTER_GAME effect does nothing here. The next four handlers have empty
    /// bodies in the same way.
    /// </summary>
    public class FirstEnterGame : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.FIRST_ENTER_GAME;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {

        }
    }

    public class FirstEnterBattle : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.FIRST_ENTER_BATTLE;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {

        }
    }

    public class BeginBattle : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.BEGIN_BATTLE;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {

        }
    }

    public class MeetBoss : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.MEET_BOSS;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {

        }
    }

    public class KillBoss : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.KILL_BOSS;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {

        }
    }

    public class EnterAdventure : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.ENTER_ADVENTURE;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            // The manager's ReceiveMsg is subscribed directly, so every TUTORIAL_ENTER_ADVENTURE
            // message reaches the manager without filtering.
            SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, new MsgCallBack(WCGTutorialEffectDealMgr.instance.ReceiveMsg));
            // recAction holds the matching unsubscribe, so the manager can remove this listener
            // when the step is over.
            WCGTutorialEffectDealMgr.instance.recAction = delegate
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, new MsgCallBack(WCGTutorialEffectDealMgr.instance.ReceiveMsg));
            };
        }
    }
    public class EnterAdventureLevel : WCGTutorialEffectDealer
    {
        /// <summary>
        /// This level is read from the effect info, and RecMsg compares it with the level id of the
        /// current battle.
        /// </summary>
        private int adventureLevel;
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.ENTER_ADVENTURE_LEVEL;
            }
        }
        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            SLGTutorialEffectEnterAdventureLevel enterAdventureLevel = _effectInfo as SLGTutorialEffectEnterAdventureLevel;
            adventureLevel = enterAdventureLevel.Level;
            SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, new MsgCallBack(RecMsg));
        }
        /// <summary>
        /// On each TUTORIAL_ENTER_ADVENTURE message, checks the current battle's LevleId. Only on a
        /// match does it send a COMMON trigger and unsubscribe itself. A message for any other
        /// level leaves the listener registered and the step pending.
        /// </summary>
        public void RecMsg(object _obj)
        {
            if(SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Contexts.logic.battle.LevleId == adventureLevel)
            {
                SlgMsgSend.SendMsg(
                        SlgMsgType.CONTROL_TUROTIAL_SETP,
                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, new MsgCallBack(RecMsg));
            }
        }
    }

    public class EndAdventure : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.END_ADVENTURE;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            // Follows the same pattern as EnterAdventure, but listens for TUTORIAL_END_ADVENTURE
            // instead.
            SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_END_ADVENTURE, new MsgCallBack(WCGTutorialEffectDealMgr.instance.ReceiveMsg));
            WCGTutorialEffectDealMgr.instance.recAction = delegate
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_END_ADVENTURE, new MsgCallBack(WCGTutorialEffectDealMgr.instance.ReceiveMsg));
            };
        }
    }

    public class HideBattleFunc : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.BATTLE_HIDE_FUNC;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            SLGTutorialEffectHideBattleFunc hide = _effectInfo as SLGTutorialEffectHideBattleFunc;
            // Index 0 calls SetBattleBtnStage(false) and index 1 calls it with true. Any other
            // index changes nothing.
            switch(hide.Index)
            {
                
                case 0:
                    {
                        GUIWndBattle.instance.SetBattleBtnStage(false);
                        break;
                    }
                case 1:
                    {
                        GUIWndBattle.instance.SetBattleBtnStage(true);
                        break;
                    }
                default:break;
            }
        }
    }
    #endregion

}
