/*
 * Displays one hero's experience result: icon, quality frame, level, star count, a level-up arrow,
 * and either a max marker or an animated experience bar. SetItemData scales the item in from zero,
 * then tweens the bar from the previous experience fraction to the current one. Each level gained
 * is animated as a fill to full, finished by OnHeroUpLevel, which plays a sound, sends a message
 * and starts the next fill until _m_AddLevel reaches zero.
 */
using UnityEngine;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIWndHeroUpgradeItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroUpgradeItem>
    {
        private WCGGuiWndSprite _m_HeroIcon;
        private WCGGuiWndSprite _m_IconFrame;

        /// <summary>
        /// Holds the number of level-up fills still to animate; OnHeroUpLevel decrements it.
        /// </summary>
        private int _m_AddLevel;
        /// <summary>
        /// Holds the bar's final fill fraction, the current experience divided by the table
        /// experience for the current level.
        /// </summary>
        private float _m_FinallyVale;

        public GUIWndHeroUpgradeItem(GUIMonoHeroUpgradeItem _wnd) : base(_wnd)
        {
            _m_HeroIcon = new WCGGuiWndSprite(wnd.imgIcon);
            _m_IconFrame = new WCGGuiWndSprite(wnd.imgFrame);
        }

        protected override void _onWndInitDone()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        /// <summary>
        /// Reset releases only the textures and keeps the sprite wrappers for reuse; _onDiscard
        /// releases the wrappers too.
        /// </summary>
        protected override void _onReset()
        {
            if(_m_HeroIcon != null)
            {
                _m_HeroIcon.discardTexture();
            }

            if (_m_IconFrame != null)
            {
                _m_IconFrame.discardTexture();
            }
        }


        protected override void _onDiscard()
        {
            if (_m_HeroIcon != null)
            {
                _m_HeroIcon.discard();
                _m_HeroIcon = null;
            }

            if (_m_IconFrame != null)
            {
                _m_IconFrame.discard();
                _m_IconFrame = null;
            }
        }

        public void SetItemData(GC2GS_ActorExp _actorExp)
        {
            // Pop-in effect: the item starts at scale zero and grows to full size over 0.5
            // seconds.
            getGameObj().transform.localScale = Vector3.zero;
            getGameObj().transform.DOScale(Vector3.one, 0.5f);

            Actor actorRef = ActorTable.ActorsByKey(_actorExp.getActorItemId());

            _m_HeroIcon.setTexture(actorRef.Icon.Value.MainId, actorRef.Icon.Value.SubId);
            StructGuildFlag frameIcon = StringUtil.GetHeroFrameTexture(actorRef.HeroQuality);
            _m_IconFrame.setTexture(frameIcon.MainId, frameIcon.SubId);

            ALUGUICommon.setLabelTxt(wnd.txtLevel, _actorExp.getNowLevel());

            ALUGUICommon.setGameObjEnable(wnd.goUpIcon, _actorExp.getPreLevel() < _actorExp.getNowLevel());

            HeroModule.DataHero dateHero = HeroModule.BizHero.GetDataHero(_actorExp.getActorItemId());

            RefreshStarLevel(dateHero.StarLevel);

            // The hero counts as maxed when its level is at or above the player's level and its
            // experience did not change; in that case the bar and the gain text are skipped.
            bool isHeroMax = _actorExp.getNowLevel() >= Singleton<CharacterMgr>.instance.PlayerLevel && _actorExp.getNowExp() == _actorExp.getPreExp();

            ALUGUICommon.setGameObjEnable(wnd.goMax, isHeroMax);
            ALUGUICommon.setGameObjEnable(wnd.goLevel, !isHeroMax);

            if (!isHeroMax)
            {
                HeroExp nowexp = HeroExpTable.HeroExpsByKey(_actorExp.getNowLevel());
                // Example: current experience 30 with a table value of 120 gives 0.25.
                _m_FinallyVale = (float)_actorExp.getNowExp() / nowexp.Exp;

                int AddValeue = 0;

                _m_AddLevel = _actorExp.getNowLevel() - _actorExp.getPreLevel();

                if (_m_AddLevel > 0)
                {
                    HeroExp preexp = HeroExpTable.HeroExpsByKey(_actorExp.getPreLevel());
                    float startVale = (float)_actorExp.getPreExp() / preexp.Exp;
                    // Example: previous level requires 100, previous experience is 80 and current
                    // experience is 30, so the gain is 100 - 80 + 30 = 50.
                    AddValeue = preexp.Exp - _actorExp.getPreExp() + _actorExp.getNowExp();

                    wnd.sldExp.value = startVale;
                    // The bar fills from its starting fraction to full in one second, and
                    // OnHeroUpLevel then handles the next level.
                    DOTween.To(()=> { return wnd.sldExp.value; }, x=> { wnd.sldExp.value = x; }, 1f, 1f).OnComplete(OnHeroUpLevel);
                }
                else
                {
                    // With no level gained, the gain is simply the difference in experience, and
                    // the bar tweens once to _m_FinallyVale.
                    AddValeue = _actorExp.getNowExp() - _actorExp.getPreExp();

                    float startVale = (float)_actorExp.getPreExp() / nowexp.Exp;
                    wnd.sldExp.value = startVale;

                    DOTween.To(() => { return wnd.sldExp.value; }, x => { wnd.sldExp.value = x; }, _m_FinallyVale, 1f);
                }

                ALUGUICommon.setLabelTxt(wnd.txtExp, StringUtil.StringBuild("+", AddValeue));
            }
        }

        private void OnHeroUpLevel()
        {
            // Each call uses up one level. For example, with 2 levels gained, the first call
            // leaves 1 and fills the bar to full again; the second leaves 0 and tweens to
            // _m_FinallyVale.
            _m_AddLevel--;

            wnd.sldExp.value = 0;

            // The sound plays and the message is sent once per level gained; the message carries
            // the current frame count.
            Singleton<ManekiMgr>.instance.PlaySfxByMS(Vector3.zero, 6000, 1016, null, EALUIWndLayer.NORMAL, getGameObj(), 0f, 2f);

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_FIGHT_OVERUPGRADESOUND, Time.frameCount);

            if (_m_AddLevel > 0)
            {
                DOTween.To(() => { return wnd.sldExp.value; }, x => { wnd.sldExp.value = x; }, 1f, 0.5f).OnComplete(OnHeroUpLevel);
            }
            else
            {
                DOTween.To(() => { return wnd.sldExp.value; }, x => { wnd.sldExp.value = x; }, _m_FinallyVale, 0.5f);
            }
        }

        private void RefreshStarLevel(int _level)
        {
            // Stars with an index below the level are enabled. For example, level 3 with 5 star
            // objects shows the first three.
            for (int index = 0; index < wnd.goSatrList.Count; index++)
            {
                ALUGUICommon.setGameObjEnable(wnd.goSatrList[index], index < _level);
            }
        }
    }
}
