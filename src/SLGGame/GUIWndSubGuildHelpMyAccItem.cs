/*
 * Fills one row describing a guild-help entry from a GC2GS_GuildHelp record. SetItem builds the
 * display name from a name looked up by GuildMgr plus a type-dependent level suffix. It also shows
 * the localized queue type, the help count with a progress slider, and an icon chosen per type
 * from GeneralTable. The row owns a single sprite wrapper, created at init and released on
 * discard; show, hide and reset do nothing.
 */
using UnityEngine;
using GarvaFen;
using GC2GS;

using UnityEngine.UI;

namespace SLGGame
{
    // 我正在加速的Item
    public class GUIWndSubGuildHelpMyAccItem : _ATALBasicUISubWnd<GUIMonoSubGuildHelpMyAccItem>
    {
        private WCGGuiWndSprite imgSprite;

        public GUIWndSubGuildHelpMyAccItem(GUIMonoSubGuildHelpMyAccItem _wnd) : base(_wnd)
        { }

        protected override void _onWndInitDone()
        {
            // Created unconditionally, so the null check in SetItem only matters after discard.
            imgSprite = new WCGGuiWndSprite(wnd.imgBg);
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
            // The texture is released before the wrapper itself, then the reference is cleared so
            // SetItem skips the icon afterwards.
            if (imgSprite != null)
            {
                imgSprite.discardTexture();
                imgSprite.discard();
                imgSprite = null;
            }
        }
        
        public void SetItem(GC2GS_GuildHelp _data)
        {
            string name = "";
            string level = "";
            string subName = Singleton<GuildMgr>.instance.GetGuildHelpName((AcceleratedConstruction)_data.getType(), _data.getRefId());
            switch ((AcceleratedConstruction)_data.getType())
            {
                // 建筑
                case AcceleratedConstruction.Building:
                // 科技
                case AcceleratedConstruction.Science:
                // 技能
                case AcceleratedConstruction.Skill:
                    // The level is the last two digits of the ref id plus one: ref id 1205 gives
                    // "Lv.6".
                    level = "Lv." + (_data.getRefId() % 100 + 1);
                    break;
                // 装备
                case AcceleratedConstruction.Apparatus:
                    // Equipment shows the last two digits without the +1, so 1205 gives "+5". Any
                    // other type gets no suffix, and the name is shown bare.
                    level = "+" + (_data.getRefId() % 100);
                    break;
                default:
                    break;
            }
            name = StringUtil.StringBuild(subName, level);
            ALUGUICommon.setLabelTxt(wnd.txtName, name);
            // The key is "Queue_" plus the enum's name, for example "Queue_Building". A value with
            // no enum name turns into its number.
            ALUGUICommon.setLabelTxt(wnd.txtBuildType, SLGLanguageSqlite.instance.GetLanguage
                ("Queue_" + (AcceleratedConstruction)_data.getType())
            );
            ALUGUICommon.setLabelTxt(wnd.txtBuildProgress, _data.getHelpTimes() + "/" + _data.getMaxHelpTimes());
            // Uses float division, so 3 of 5 helps gives 0.6. A maximum of 0 yields NaN or
            // infinity rather than an exception.
            wnd.sliderBuild.value = (float)(_data.getHelpTimes()) / (float)(_data.getMaxHelpTimes());

            if (imgSprite != null)
            {
                // An unlisted type leaves both ids at 0, and setTexture is still called with them.
                int mainId = 0, subId = 0;
                switch ((AcceleratedConstruction)_data.getType())
                {
                    // 建筑
                    case AcceleratedConstruction.Building:
                        mainId = SLGGame.RefData.GeneralTable.Instance.QueueListIconBuild.Value.MainId;
                        subId = SLGGame.RefData.GeneralTable.Instance.QueueListIconBuild.Value.SubId;
                        break;
                    // 科技
                    case AcceleratedConstruction.Science:
                        mainId = SLGGame.RefData.GeneralTable.Instance.QueueListIconScience.Value.MainId;
                        subId = SLGGame.RefData.GeneralTable.Instance.QueueListIconScience.Value.SubId;
                        break;
                    // 技能
                    case AcceleratedConstruction.Skill:
                        mainId = SLGGame.RefData.GeneralTable.Instance.QueueListIconAstrology.Value.MainId;
                        subId = SLGGame.RefData.GeneralTable.Instance.QueueListIconAstrology.Value.SubId;
                        break;
                    // 装备
                    case AcceleratedConstruction.Apparatus:
                        mainId = SLGGame.RefData.GeneralTable.Instance.QueueListIconApparatus.Value.MainId;
                        subId = SLGGame.RefData.GeneralTable.Instance.QueueListIconApparatus.Value.SubId;
                        break;
                    default:
                        break;
                }
                imgSprite.setTexture(mainId, subId);
            }
        }
    }
}
