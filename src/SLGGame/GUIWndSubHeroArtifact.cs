/*
 * Artifact page of the hero info window: it shows the selected hero's worn artifact in an
 * equipment slot of type None, with one label per attribute and a skill description. OpenSubWnd or
 * a hero-change message sets the hero; equip info and equip body messages redraw the page.
 * Clicking the slot opens the artifact window, and the auto-wear button asks the server to put on
 * the top-sorted unworn artifact.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 英雄信息的宝物页：英雄穿着的宝物（宝物格用装备格，部位 None），宝物属性与技能描述；
    /// 点宝物格打开宝物界面，一键穿戴穿上最好的空闲宝物。
    /// </summary>
    public class GUIWndSubHeroArtifact : _ATALBasicUISubWnd<GUIMonoSubHeroArtifact>
    {
        /// <summary>
        /// Always reloaded by hero id through BizHero, so the page reads the stored data instead of
        /// the object the caller passed in.
        /// </summary>
        private DataHero _m_heroData;
        private GUIWndSubHeroEquipSlot _m_wArtifactSlot;

        public GUIWndSubHeroArtifact(GUIMonoSubHeroArtifact _wnd) : base(_wnd)
        {
        }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoEquipArtifact)
            {
                _m_wArtifactSlot = new GUIWndSubHeroEquipSlot(wnd.monoEquipArtifact);
                // The slot's click delegate sends the click to OnClickArtifact; the slot is only
                // created when the prefab has it.
                _m_wArtifactSlot._m_dClickItemDelegate += OnClickArtifact;
            }
            ALUGUICommon.combineBtnClick(wnd.btnAutoWear, OnClickAutoWear);
        }

        protected override void _onShowWnd()
        {
            if (null != _m_wArtifactSlot)
                _m_wArtifactSlot.showWnd();
            // Handlers are registered before the first redraw and removed in _onHideWnd, so a
            // hidden page ignores hero and equipment changes.
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnRefresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_BODY, OnRefresh);
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnRefresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_BODY, OnRefresh);
            if (null != _m_wArtifactSlot)
                _m_wArtifactSlot.hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wArtifactSlot)
                _m_wArtifactSlot.discard();
            _m_wArtifactSlot = null;
            _m_heroData = null;
        }
        #endregion

        /// <summary>
        /// 显示某个英雄的宝物页
        /// </summary>
        public void OpenSubWnd(DataHero _hero)
        {
            _m_heroData = BizHero.GetDataHero(_hero.hero_id);
            // Already visible: it redraws in place. Otherwise showWnd triggers _onShowWnd, which
            // registers the handlers and redraws.
            if (isShow)
                RefreshWnd();
            else
                showWnd();
        }

        private void OnChangeHero(object _objs)
        {
            // The message carries the hero id as SlgMsgInt; an id with no hero data leaves the
            // current hero and the view unchanged.
            DataHero _t_hero = BizHero.GetDataHero(((SlgMsgInt)_objs).value);
            if (null == _t_hero)
                return;
            _m_heroData = _t_hero;
            RefreshWnd();
        }

        private void OnRefresh(object _objs)
        {
            RefreshWnd();
        }

        private void RefreshWnd()
        {
            // Nothing is drawn until a hero is set, even though the page may already be shown.
            if (null == _m_heroData)
                return;
            EquipmentInfo _t_artifact = Singleton<ItemMgr>.instance.GetHeroEquipArtifact(_m_heroData.hero_id);
            if (null != _m_wArtifactSlot)
                _m_wArtifactSlot.SetItem(_t_artifact, EnumEquipSlot.None);
            // The add hint shows only when the hero wears no artifact.
            ALUGUICommon.setGameObjEnable(wnd.goArtifactAdd, null == _t_artifact);

            // 属性：每行一项（属性名 +值），多出的行隐藏
            int _t_index = 0;
            if (null != _t_artifact)
            {
                foreach (KeyValuePair<EnumAttribute, float> _t_attr in _t_artifact.attrDic)
                {
                    // Fills labels in dictionary order and stops when they run out: with 5
                    // attributes and 3 labels, only the first 3 shown by the dictionary appear.
                    if (null == wnd.txtArtifactDetailList || _t_index >= wnd.txtArtifactDetailList.Count)
                        break;
                    ALUGUICommon.setLabelTxt(wnd.txtArtifactDetailList[_t_index], StringUtil.StringBuild(
                        SLGLanguageSqlite.instance.GetLanguage(_t_attr.Key.ToString()), " +", BizHero.GetStringAttrValue(_t_attr.Key, _t_attr.Value)), true);
                    _t_index++;
                }
            }
            if (null != wnd.txtArtifactDetailList)
            {
                // Labels past the last written one are cleared and hidden, so values from an
                // artifact shown earlier don't remain.
                for (int i = _t_index; i < wnd.txtArtifactDetailList.Count; i++)
                    ALUGUICommon.setLabelTxt(wnd.txtArtifactDetailList[i], string.Empty, false);
            }

            // The skill text comes from the artifact's ref data and level, and is empty when
            // nothing is worn.
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, null == _t_artifact ? string.Empty
                : Singleton<ItemMgr>.instance.GetEquipSkillDesc(_t_artifact.equipInfoRef, _t_artifact.level));
            // The auto-wear button is visible only when IsRecArtifact on the hero info window is
            // true for this hero; the click handler checks the same thing again.
            ALUGUICommon.setGameObjEnable(wnd.btnAutoWear, SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.IsRecArtifact(_m_heroData.hero_id));
        }

        /// <summary>
        /// 宝物格：有宝物可选时打开宝物界面
        /// </summary>
        private void OnClickArtifact(EquipmentInfo _info, EnumEquipSlot _slot)
        {
            // Whether the window opens depends on the artifact list that includes worn ones; with
            // none, a tip is shown instead.
            if (Singleton<ItemMgr>.instance.GetAssignArtifactListWithWear().Count > 0)
                SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>.instance.OpenArtifactWnd();
            else
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipNoArtifact"));
        }

        /// <summary>
        /// 一键穿戴：穿上最好的空闲宝物（比身上的好时替换）
        /// </summary>
        private void OnClickAutoWear(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            // Repeats the visibility check, so a click that arrives after the state changed shows
            // the tip instead of sending.
            if (!SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.IsRecArtifact(_m_heroData.hero_id))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipNoArtifact"));
                return;
            }
            List<EquipmentInfo> _t_list = Singleton<ItemMgr>.instance.GetAssignArtifactListWithNoWear();
            // Sorted with mode 0 in place, and only the first entry's sid is sent in the put-on
            // request.
            ItemMgr.SortList(0, ref _t_list);
            Singleton<ItemMgr>.instance.Send_GCWriter_014_001_EquipPutOn(_m_heroData.hero_id, new List<long>() { _t_list[0].sid });
        }
    }
}
