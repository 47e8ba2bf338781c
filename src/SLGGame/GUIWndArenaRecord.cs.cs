/*
 * Shows the arena battle-record popup on the ADDITION layer, loading its view through the game
 * resource module with the asset path and object name that GUIMonoArenaRecord supplies. After the
 * view loads, it wires the close button and wraps the record grid. Every show reloads the grid
 * from ArenaMgr's current record list, so records gathered while the popup was hidden appear on
 * the next open. Hide, reset and discard are passed on to the grid.
 */
using System;
using GarvaFen;
using GC2GS;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndArenaRecord : SLGBasicUIWnd<GUIWndArenaRecord, GUIMonoArenaRecord>
    {
        private GUIWndArenaRecordGrid recordGrid;

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoArenaRecord.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoArenaRecord.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        public GUIWndArenaRecord() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(this.wnd.closeBtn, new Action<GameObject>(this.OnClickCloseBtn));
            this.recordGrid = new GUIWndArenaRecordGrid(this.wnd.recordGrid);
        }

        /// <summary>
        /// The grid is nulled after it is discarded, so later show, hide and reset calls skip it.
        /// </summary>
        protected override void _onDiscard()
        {
            if (this.recordGrid != null)
            {
                this.recordGrid.discard();
            }
            this.recordGrid = null;
        }

        protected override void _onShowWnd()
        {
            if (this.recordGrid != null)
            {
                this.recordGrid.showWnd();
                // The list is handed over as it stands. If it is null, the grid shows zero rows.
                this.recordGrid.RefreshListData(ArenaMgr.instance.RecordList);
            }
        }

        protected override void _onHideWnd()
        {
            if (this.recordGrid != null)
            {
                this.recordGrid.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (this.recordGrid != null)
            {
                this.recordGrid.resetWnd();
            }
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            this.hideWnd();
        }
    }
}
