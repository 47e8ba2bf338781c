/*
 * Shows one hero garrisoned on a team, filled from server actor info by InitInfo. Null info hides
 * the whole info block. Otherwise it shows the hero's name colored by quality, a "+grade" tag and
 * a hero icon with level and stars. It also shows the soldier type's icon and quality frame, the
 * soldier count and a slider with the current/max troop ratio. Reset and discard release the
 * sprites, and discard also releases the hero icon sub-window.
 */
using UnityEngine;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndGarrisonHeroItem : _ATALBasicUISubWnd<GUIMonoGarrisonHeroItem>
	{
		private int _m_HeroID = 0;
        private GUIWndHeroIconItem _m_HeroIconItem;
        private WCGGuiWndSprite _m_ImgArmyIcon;
        private WCGGuiWndSprite _m_ImgFrame;
		/// <summary>
		/// The hero icon sub-window is built in the constructor, while the two sprites are built in
		/// _onWndInitDone, so InitInfo needs both stages done.
		/// </summary>
		public GUIWndGarrisonHeroItem(GUIMonoGarrisonHeroItem _wnd) : base(_wnd) {
            _m_HeroIconItem = new GUIWndHeroIconItem(_wnd.heroIconItem);
        }

		#region override
		protected override void _onWndInitDone()
		{
            _m_ImgArmyIcon = new WCGGuiWndSprite(wnd.imgArmyIcon);
            _m_ImgFrame = new WCGGuiWndSprite(wnd.imgArmyFrame);
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
            
        }
        

		protected override void _onDiscard()
		{
            if (_m_ImgArmyIcon != null)
            {
                _m_ImgArmyIcon.discard();
            }
            _m_ImgArmyIcon = null;
            if (_m_ImgFrame != null)
            {
                _m_ImgFrame.discard();
            }
            _m_ImgFrame = null;
            if (_m_HeroIconItem != null) { 
                _m_HeroIconItem.discard();
                _m_HeroIconItem = null;
            }
		}

		/// <summary>
		/// Only the textures are released; the wrappers stay for the next InitInfo call.
		/// </summary>
		protected override void _onReset()
		{
            if (_m_ImgArmyIcon != null)
            {
                _m_ImgArmyIcon.discardTexture();
            }
            if (_m_ImgFrame != null)
            {
                _m_ImgFrame.discardTexture();
            }

		}
		#endregion

        public void InitInfo(GC2GS_GarrisonActorInfo _info)
        {
            // With null info the block is hidden and the labels keep whatever they showed before.
            ALUGUICommon.setGameObjEnable(wnd.goHeroInfo, _info != null);
            if (_info != null)
            {
                _m_HeroID = _info.getActorItemId();
                var heroRef = ActorTable.ActorsByKey(_m_HeroID);
                // A grade of 0 gives an empty label; otherwise, e.g., grade 3 becomes "+3",
                // colored by the hero's quality.
                string level = _info.getGrade() == 0 ? string.Empty : TransitionUtil.GetHeroQualityString(heroRef.HeroQuality, StringUtil.StringBuild("+", _info.getGrade()));
                ALUGUICommon.setLabelTxt(wnd.txtHeroName, TransitionUtil.GetHeroQualityString(heroRef.HeroQuality, SLGLanguageSqlite.instance.GetLanguage(heroRef.Name)));
                ALUGUICommon.setLabelTxt(wnd.txtHeroClass, level);
                _m_HeroIconItem.SetItemInfo(_m_HeroID, _info.getLevel(), _info.getStarLevel());

                // The soldier type id is looked up in the same actor table as heroes. Its quality
                // colors the army level and picks the frame texture.
                var soldierRef = ActorTable.ActorsByKey(_info.getSoldierType());
                ALUGUICommon.setLabelTxt(wnd.txtArmyNum, _info.getSoldiers());
                int soldierLevel = _info.getSoldierLevel();
                string armyLevel = soldierLevel != 0 ? TransitionUtil.GetHeroQualityString(soldierRef.HeroQuality, StringUtil.StringBuild("+", soldierLevel)) : string.Empty;
                ALUGUICommon.setLabelTxt(wnd.txtArmyLvl, armyLevel);
                _m_ImgArmyIcon.setTexture(soldierRef.Icon.Value.MainId, soldierRef.Icon.Value.SubId);
                var frame = StringUtil.GetHeroFrameTexture(soldierRef.HeroQuality);
                _m_ImgFrame.setTexture(frame.MainId, frame.SubId);

                // A max of 0 would divide by zero, so the bar then shows 0. Otherwise, e.g., 450
                // of 900 soldiers gives 0.5.
                float _nowNum = _info.getSoldiersMax() != 0 ? (float)_info.getSoldiers() / _info.getSoldiersMax() : 0f;
                wnd.sldArmy.value = _nowNum;
            }
        }
    }
}
