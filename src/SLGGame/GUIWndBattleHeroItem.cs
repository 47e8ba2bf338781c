/*
 * Shows one hero's portrait, quality frame, HP and SP bars in battle, and turns a click on the
 * portrait into a skill cast for the bound battle unit. The sprite wrappers are created in
 * _onWndInitDone, so InitHero must not run before the item is initialised. SetSp and
 * SetCanCastSkill each update one flag, and both feed _refreshSkillShow. As a result, the skill
 * indicator and the click handler follow the same rule: SP must be full and casting must be
 * allowed.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 战斗界面武将头像: 头像与品质框, 血量与怒气; 怒气满时点击头像释放武将技能
    /// </summary>
    public class GUIWndBattleHeroItem : _ATALBasicUISubWnd<GUIMonoBattleHeroItem>
    {
        /// <summary>
        /// Created once in _onWndInitDone. Reset only drops the textures so the wrappers can be
        /// reused, while discard releases them and nulls the field.
        /// </summary>
        private WCGGuiWndSprite _m_wHeroIcon;
        private WCGGuiWndSprite _m_wHeroFrame;
        //头像对应的战斗单位
        private uint _m_uInstanceId;
        private bool _m_bSpFull;
        /// <summary>
        /// Starts true so a new item can cast as soon as its SP fills. SetCanCastSkill clears or
        /// restores it.
        /// </summary>
        private bool _m_bCanCastSkill;

        public GUIWndBattleHeroItem(GUIMonoBattleHeroItem _wnd)
            : base(_wnd)
        {
            _m_bCanCastSkill = true;
        }

        /// <summary>
        /// Holds the battle unit id stored by InitHero, and stays 0 until InitHero runs.
        /// </summary>
        public uint InstanceId
        {
            get { return _m_uInstanceId; }
        }

        protected override void _onWndInitDone()
        {
            _m_wHeroIcon = new WCGGuiWndSprite(wnd.imgHeroIcon);
            _m_wHeroFrame = new WCGGuiWndSprite(wnd.imgHeroFrame);
            ALUGUICommon.combineBtnClick(wnd.btnHeroSkill, OnClickHeroSkill);
        }

        protected override void _onReset()
        {
            // Only the textures are dropped here, so a reset item can be given another hero by
            // calling InitHero again.
            if (null != _m_wHeroIcon)
                _m_wHeroIcon.discardTexture();
            if (null != _m_wHeroFrame)
                _m_wHeroFrame.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wHeroIcon)
            {
                _m_wHeroIcon.discard();
                _m_wHeroIcon = null;
            }
            if (null != _m_wHeroFrame)
            {
                _m_wHeroFrame.discard();
                _m_wHeroFrame = null;
            }
        }

        /// <summary>
        /// 设置头像对应的武将, 满血, 怒气为_sp
        /// </summary>
        public void InitHero(uint _instanceId, uint _sp, Actor _actor)
        {
            _m_uInstanceId = _instanceId;
            _m_wHeroIcon.setTexture(_actor.Icon.Value.MainId, _actor.Icon.Value.SubId);
            StructGuildFlag _t_frame = StringUtil.GetHeroFrameTexture(_actor.HeroQuality);
            _m_wHeroFrame.setTexture(_t_frame.MainId, _t_frame.SubId);
            SetHp(1f);
            // Raw SP becomes a fraction of the configured maximum: _sp 60 with a maximum of 100
            // gives 0.6. A maximum of 0 yields 0 instead of a division by zero. The ratio is not
            // clamped, so SP above the maximum gives more than 1.
            SetSp(GeneralTable.Instance.HeroAngerMaxValue == 0 ? 0f : (float)_sp / GeneralTable.Instance.HeroAngerMaxValue);
            showWnd();
        }

        public void SetHp(float _rate)
        {
            wnd.sldHp.value = _rate;
        }

        /// <summary>
        /// 怒气比例, 满怒气时显示技能可释放
        /// </summary>
        public void SetSp(float _rate)
        {
            wnd.sldSp.value = _rate;
            // Uses >= rather than ==, so an overfilled ratio still counts as full.
            _m_bSpFull = _rate >= 1f;
            _refreshSkillShow();
        }

        /// <summary>
        /// 战斗暂停释放技能时关闭技能显示
        /// </summary>
        public void SetCanCastSkill(bool _canCast)
        {
            _m_bCanCastSkill = _canCast;
            _refreshSkillShow();
        }

        private void _refreshSkillShow()
        {
            // The indicator is shown only when both flags are true.
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, _m_bSpFull && _m_bCanCastSkill);
        }

        private void OnClickHeroSkill(GameObject _go)
        {
            // This repeats the indicator's condition, so a click while the indicator is hidden
            // does nothing.
            if (!_m_bSpFull || !_m_bCanCastSkill)
                return;
            GUIWndBattle.instance.CastHeroSkill(_m_uInstanceId);
        }
    }
}
