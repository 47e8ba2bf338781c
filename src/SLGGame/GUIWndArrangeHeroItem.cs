/*
 * Displays one hero slot in a team arrangement list: the hero's name, troop count and fill slider,
 * refine stage, army type icon and frame, and a lock overlay chosen by comparing the player level
 * with the slot's unlock level. InitInfoShow stores the slot's TeamHeroInfo, and RefreshTroops and
 * SetArmsData later read that stored entry, so they only act after InitInfoShow has run. The icon
 * and frame sprite wrappers are created in _onWndInitDone. _onReset releases their textures, and
 * _onDiscard disposes of the wrappers themselves.
 */
using SLGGame.RefData;
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine.UI;
using ActorData = SLGGame.RefData.Actor;


namespace SLGGame
{
    using UnityEngine;
	public class GUIWndArrangeHeroItem : _ATALBasicUISubWnd<GUIMonoArrangeHeroItem>
	{
        GUIWndHeroIconItem guiWndHeroIconItem;
        /// <summary>
        /// Holds the entry last passed to InitInfoShow and stays null until then, which is why
        /// RefreshTroops and SetArmsData check it.
        /// </summary>
        TeamHeroInfo _localHeroInfo;
		public GUIWndArrangeHeroItem( GUIMonoArrangeHeroItem _wnd ) : base( _wnd )
		{
            guiWndHeroIconItem = new GUIWndHeroIconItem(wnd.gUIMonoHeroIconItem);
		}
		WCGGuiWndSprite _m_Icon;
		WCGGuiWndSprite _m_Frame;//兵种框
		/// <summary>
		/// The sprite wrappers are created here rather than in the constructor, so _onDiscard and
		/// _onReset null-check them before use.
		/// </summary>
		protected override void _onWndInitDone()
		{
		    _m_Icon = new WCGGuiWndSprite( wnd.imgArmyIcon );
		    _m_Frame = new WCGGuiWndSprite(wnd.imgArmyFrame);
		}

		protected override void _onShowWnd()
		{
		}

        public void InitInfoShow(TeamHeroInfo _info, int _index)
        {
            // A HeroID of 0 marks an empty slot; only the info panel is hidden, and the labels,
            // slider and icons keep whatever they showed before.
            if(_info.HeroID == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.goInfo, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.goInfo, true);
            }
            // The lock depends only on the slot index, not on whether a hero is present; for
            // example, an unlock level of 10 at player level 9 shows the lock.
            int unlockLevel = GeneralTable.Instance.HeroUnlockLevel(_index);
            var isLock = Singleton<CharacterMgr>.instance.PlayerLevel < unlockLevel;
            ALUGUICommon.setGameObjEnable(wnd.goLock, isLock);
            // Stored for an empty slot too, so RefreshTroops and SetArmsData read this slot's
            // entry, not a hero it showed before.
            _localHeroInfo = _info;
            if (_info.HeroID != 0)
            {
                var actor = ActorTable.ActorsByKey(_info.HeroID);
                DataHero dataHero = BizHero.GetDataHero(_info.HeroID);


                ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetHeroQualityString(actor.HeroQuality, SLGLanguageSqlite.instance.GetLanguage(actor.Name)));
                ALUGUICommon.setLabelTxt(wnd.txtArmyNum, _info.ArmyQuanity);
                // The refine stage appears only when it is above 0, for example "+2" coloured by
                // hero quality; otherwise the label is cleared.
                var rundStage = dataHero.RundStage > 0 ? TransitionUtil.GetHeroQualityString(actor.HeroQuality, "+" + dataHero.RundStage) : string.Empty;
                ALUGUICommon.setLabelTxt(wnd.txtLevel, rundStage);
                var sumTroops = BizHero.GetMaxTroops(_info.HeroID);
                // Guards against a max of 0. For example, 300 troops out of a max of 1200 gives
                // 0.25.
                wnd.sldArmy.value = sumTroops == 0 ? 0 : (float)_info.ArmyQuanity / (float)sumTroops;

                guiWndHeroIconItem.SetItemInfo(dataHero);
                // The army type ID is looked up in the same actor table as heroes, and its quality
                // picks the frame texture.
                ActorData data = ActorTable.ActorsByKey(_info.ArmyType);
                StructGuildFlag quality = StringUtil.GetArmyFrameTexture(data.HeroQuality);
                _m_Icon.setTexture(data.Icon.Value.MainId, data.Icon.Value.SubId);
                _m_Frame.setTexture(quality.MainId, quality.SubId);
            }
        }

        /// <summary>
        /// 更新大头像兵量  没有战斗时变化  调兵时用这个来局部刷新
        /// </summary>
        public void RefreshTroops()
        {
            // Reads the object stored by InitInfoShow, so it shows whatever ArmyQuanity that
            // object holds now; the name, icons and lock are left untouched.
            if (_localHeroInfo != null &&  _localHeroInfo.HeroID != 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtArmyNum, _localHeroInfo.ArmyQuanity);  
                var sumTroops = BizHero.GetMaxTroops(_localHeroInfo.HeroID);
                wnd.sldArmy.value = sumTroops == 0 ? 0 : (float)_localHeroInfo.ArmyQuanity / (float)sumTroops;
            }
        }


        public void SetArmsActive(bool _active)
        {
            ALUGUICommon.setGameObjEnable(wnd.armsGo, _active);
        }

        public void SetArmsData(GrandMapCity _refdata)
        {
            // 列表顺序:'Charm,Intellect,Physique,Strength'
            if (_localHeroInfo == null)
            {
                return;
            }
            var heroAttri = BizHero.GetBoHeroAttribute(_localHeroInfo.HeroID);

            // Each attribute slot shows the attribute the city lists at the same index; for
            // example, a city with 2 abilities and 4 slots shows the first two and hides the last
            // two.
            for (int i = 0; i < wnd.attributeGoArray.Length; i++)
            {
                if (i < _refdata.VisitAbilityLength)
                {

                    ALUGUICommon.setGameObjEnable(wnd.attributeGoArray[i], true);
                    // Values are truncated to int, and the name label uses the enum name as its
                    // language key; an unmatched value leaves the slot visible with its earlier
                    // text.
                    switch (_refdata.VisitAbility(i))
                    {
                        case EnumAttribute.charm:
                            ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttri.Charm);
                            ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.charm.ToString()));
                            break;
                        case EnumAttribute.intellect:
                            ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttri.Intellect);
                            ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.intellect.ToString()));
                            break;
                        case EnumAttribute.physique:
                            ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttri.Physique);
                            ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.physique.ToString()));
                            break;
                        case EnumAttribute.strength:
                            ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttri.Strength);
                            ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.strength.ToString()));
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.attributeGoArray[i], false);
                }
            }
        }

        protected override void _onHideWnd()
		{
		}

		protected override void _onDiscard()
		{
			// The field is nulled after discard, so a second call skips the wrapper.
			if ( _m_Icon != null )
			{
				_m_Icon.discard();
			}
			_m_Icon = null;
		    if (_m_Frame != null)
		    {
		        _m_Frame.discard();
		    }
            _m_Frame = null;
		}

		protected override void _onReset()
		{
			// Only the textures are freed here; the wrappers are kept so that a later InitInfoShow
			// can set textures on them again.
			if ( _m_Icon != null )
			{
				_m_Icon.discardTexture();
			}

            if (_m_Frame != null)
            {
                _m_Frame.discardTexture();
            }
		}
	}
}
