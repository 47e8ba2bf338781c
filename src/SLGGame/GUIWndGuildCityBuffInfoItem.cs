/*
 * Renders one entry of the buff detail list and, on request, moves the world map to that city.
 * SetData looks up the city record by the entry's city id and writes the level and name, the
 * owning guild and the coordinates. The position button asks for confirmation, then closes the
 * guild window and centres the map on the city. The click reads cityRef, so it relies on SetData
 * having run first.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using UnityEngine;

    public class GUIWndGuildCityBuffInfoItem : _ATALBasicUISubWnd<GUIMonoGuildCityBuffInfoItem>
    {
        private GC2GS.GC2GS_CityScience info;
        private RefData.GrandMapCity cityRef;

        public GUIWndGuildCityBuffInfoItem(GUIMonoGuildCityBuffInfoItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnCityPos, new Action<GameObject>(this.OnClickCityPos));
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void OnClickCityPos(GameObject _go)
        {
            // The delegate reads cityRef when it runs, not when the dialog opens; it hides
            // GUIWndGuild and then goes to the city's PosX/PosY.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", new object[] { SLGLanguageSqlite.instance.GetLanguage(this.cityRef.Name) }), delegate ()
            {
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.hideWnd(null);
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2((float)this.cityRef.PosX, (float)this.cityRef.PosY), false, true, false, 1);
            }, null, true);
        }

        public void SetData(GC2GS.GC2GS_CityScience _info)
        {
            this.info = _info;
            // Every later line relies on this lookup returning a record for the entry's city id.
            this.cityRef = RefData.GrandMapCityTable.GrandMapCitysByKey(_info.getCityId());
            // Level and name are joined with no separator, e.g. level 3 gives "Lv.3" followed
            // directly by the localized city name.
            ALUGUICommon.setLabelTxt(wnd.txtCityName, StringUtil.StringBuild(new object[] { "Lv.", _info.getLevel(), SLGLanguageSqlite.instance.GetLanguage(this.cityRef.Name) }));
            // A null guild name is shown as the localized "Neutral"; otherwise the text reads
            // "[code]name".
            if (_info.getGuildName() != null)
            {
                ALUGUICommon.setLabelTxt(wnd.txtGuildName, StringUtil.StringBuild(new object[] { "[", _info.getGuildCode(), "]", _info.getGuildName() }));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtGuildName, SLGLanguageSqlite.instance.GetLanguage("Neutral"));
            }
            ALUGUICommon.setLabelTxt(wnd.txtCityPos, StringUtil.StringBuild(new object[] { "X:", this.cityRef.PosX, ",Y:", this.cityRef.PosY }));
        }
    }
}
