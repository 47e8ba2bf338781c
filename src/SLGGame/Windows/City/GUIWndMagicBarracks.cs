/*
 * Supplies the magic barracks variant of the barracks window. The base window calls _createPanel
 * to get its recruit panel, and this class fills that panel with the magic barracks type and with
 * references to the widgets of its own mono object, read through its managing and ready-to-manage
 * sub-objects. The close button, asset path and object name are supplied as overrides in the same
 * way.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 魔法兵营界面：招募魔法士兵（招募页见 BarracksRecruitPanel，界面的其余部分见 _ATWCGBarracksWnd）。
    /// </summary>
    public class GUIWndMagicBarracks : _ATWCGBarracksWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>
    {
        protected override string _monoAssetPath { get { return GUIMonoMagicBarracks.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoMagicBarracks.objName; } }

        protected override GameObject _closeBtn { get { return wnd.closeBtn; } }

        protected override BarracksRecruitPanel _createPanel()
        {
            // Widget references are read from wnd when this runs, so wnd and its sub-objects must
            // already exist; barracksType decides which barracks the panel serves.
            return new BarracksRecruitPanel
            {
                barracksType = EnumBarracksType.MagicBarracks,
                barrackItemList = wnd.barrackItemList,
                soliderNameTxt_0 = wnd.soliderNameTxt_0,
                soliderNameTxt_1 = wnd.soliderNameTxt_1,
                num = wnd.num,
                starsList = wnd.starsList,
                loadTxt = wnd.loadTxt,
                capacityTxt = wnd.capacityTxt,
                managingGo = wnd.managingInfo.parentGo,
                desTxt = wnd.managingInfo.DesTxt,
                timeTxt = wnd.managingInfo.timeTxt,
                progressSilder = wnd.managingInfo.progressSilder,
                cancelBtn = wnd.managingInfo.cancelBtn,
                speedBtn = wnd.managingInfo.speedBtn,
                readyGo = wnd.readyManageInfo.parentGo,
                inputField = wnd.readyManageInfo.inputField,
                totalTxt = wnd.readyManageInfo.totalTxt,
                timeGo = wnd.readyManageInfo.timeGo,
                resouceItemList = wnd.readyManageInfo.resouceItemList,
                manageSilder = wnd.readyManageInfo.manageSilder,
                completeImmediatelyBtn = wnd.readyManageInfo.completeImmediatelyBtn,
                doneBtn = wnd.readyManageInfo.doneBtn,
                immediatelyGold = wnd.readyManageInfo.immediatelyGold,
                nullGo = wnd.nullGo,
                goToBtn = wnd.goToBtn,
            };
        }
    }
}
