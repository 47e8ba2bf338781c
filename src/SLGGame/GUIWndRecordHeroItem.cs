/*
 * One hero slot in a battle record is drawn here: hero icon, name, rune stage, army icon and
 * level, camp and remaining troops. Recover switches the slot to its empty placeholder. Initialize
 * fills it from an Actor and a HeroServerData and resets the hero icon's insight to 0.
 * InitialInsight should then run with the insight difference; higher values hide more of the data
 * behind a spy image and the "???" text.
 */
using UnityEngine;
using SLGBattle;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndRecordHeroItem : _ATALBasicUISubWnd<GUIMonoRecordHeroItem>
    {
        WCGGuiWndSprite _m_wSpecIcon;
        WCGGuiWndSprite _m_Camp;

        GUIWndHeroIconItem _m_HeroIconItem;
        string hideInfo;

        /// <summary>
        /// Both sprite wrappers are built from wnd here, in the constructor, so they already exist
        /// before _onWndInitDone runs.
        /// </summary>
        public GUIWndRecordHeroItem(GUIMonoRecordHeroItem _wnd) : base(_wnd)
        {
            _m_wSpecIcon = new WCGGuiWndSprite(wnd.imgArmyIcon);
            _m_Camp = new WCGGuiWndSprite(wnd.imgCamp);
        }

        protected override void _onWndInitDone()
        {
            _m_HeroIconItem = new GUIWndHeroIconItem(wnd.goHeroIcon);
            hideInfo = "???";
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            if (null != _m_wSpecIcon)
            {
                _m_wSpecIcon.discardTexture();
            }

            if (null != _m_Camp)
            {
                _m_Camp.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wSpecIcon)
            {
                _m_wSpecIcon.discard();
                _m_wSpecIcon = null;
            }
            
            if (null != _m_Camp)
            {
                _m_Camp.discard();
                _m_Camp = null;
            }

            if (null != _m_HeroIconItem)
            {
                _m_HeroIconItem.discard();
                _m_HeroIconItem = null;
            }
        }

        public void Recover()
        {
            ALUGUICommon.setGameObjEnable(wnd.goNull, true);
            ALUGUICommon.setGameObjEnable(wnd.goInfo, false);
        }

        public void Initialize(Actor _actor, HeroServerData _data)
        {
            ALUGUICommon.setGameObjEnable(wnd.goNull, false);
            ALUGUICommon.setGameObjEnable(wnd.goInfo, true);

            _m_HeroIconItem.SetItemInfo(_data.HeroId, _data.Level, _data.StarLevel);

            ALUGUICommon.setLabelTxt(wnd.txtHeroName, SLGLanguageSqlite.instance.GetLanguage(_actor.Name));
            // The rune stage shows only when above 0, for example "+2". At 0 the level label is
            // empty.
            string lvl = _data.RundStage > 0 ? StringUtil.StringBuild("+",_data.RundStage) : string.Empty;
            ALUGUICommon.setLabelTxt(wnd.txtHeroLevel, lvl);
            // An ArmyID of -1 means no army. The army icon and army level label are then left as
            // they were.
            if (_data.ArmyID != -1)
            {
                Actor _data2 = ActorTable.ActorsByKey(_data.ArmyID);
                
                _m_wSpecIcon.setTexture((int)_data2.Icon.Value.MainId, (int)_data2.Icon.Value.SubId);
                ALUGUICommon.setLabelTxt(wnd.txtArmyLvl, StringUtil.StringBuild("+",_data.ArmyEnchantlvl));
            }

            _m_Camp.setTexture(HeroModule.BizHero.GetCampTypeSprite(_actor.ActorCampType));

            ALUGUICommon.setLabelTxt(wnd.txtArmyNum, _data.RemainingSoldier);
            // The bar shows the share of troops left: 300 of 1200 gives 0.25. A MaxTroop of 0
            // gives 0 and so avoids dividing by zero.
            wnd.SldArmyNum.value = _data.MaxTroop != 0 ? ((float)_data.RemainingSoldier / _data.MaxTroop) : 0f;
            _m_HeroIconItem.InitialInsight(0);
        }

        /// <summary>
        /// The two thresholds add up. At 5 the army icon, troop count and bar are masked, with the
        /// bar forced full. At 6 or more the name, level and camp are also hidden and the value is
        /// passed to the hero icon. Below 5 nothing changes.
        /// </summary>
        public void InitialInsight ( int _insightLevelDis )
        {
            if (_insightLevelDis >= 5)
            {
                _m_wSpecIcon.setTexture(DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
                ALUGUICommon.setLabelTxt(wnd.txtArmyNum,hideInfo);
                wnd.SldArmyNum.value = 1f;
            }
            if (_insightLevelDis >= 6)
            {
                ALUGUICommon.setLabelTxt(wnd.txtHeroName, hideInfo);
                ALUGUICommon.setLabelTxt(wnd.txtHeroLevel, string.Empty);
                ALUGUICommon.setGameObjEnable(wnd.goNull, true);
                ALUGUICommon.setGameObjEnable(wnd.goInfo, true);
                _m_Camp.setTexture(DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
                _m_HeroIconItem.InitialInsight(_insightLevelDis);
            }

        }
    }
}
