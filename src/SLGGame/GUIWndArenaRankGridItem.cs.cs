/*
 * Drives one row of the arena ranking list. It wraps the row's sprites and optional title widget
 * once the view has loaded, fills them from an opponent record in SetInfo, and sends a team query
 * for that player when the row's button is clicked. The uid cached in SetInfo is what the click
 * handler sends, so a row must be filled before its click carries a real id. The lifecycle
 * overrides pass reset, show, hide and discard down to the wrapped sprites and title widget.
 */
using System;
using GarvaFen;
using GC2GS;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndArenaRankGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoArenaRankGridItem>
    {
        private WCGGuiWndSprite headIcon;
        private WCGGuiWndSprite rankImg;
        private WCGGuiWndSprite bgImg;
        private GUIWndSubTitleIcon titleIcon;
        /// <summary>
        /// Opponent id copied from the last record passed to SetInfo. It stays 0 on a new row until
        /// a record is set.
        /// </summary>
        private long uid;

        public GUIWndArenaRankGridItem(GUIMonoArenaRankGridItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// Each wrapper is released once and then nulled, so a repeated discard or a later reset
        /// skips it.
        /// </summary>
        protected override void _onDiscard()
        {
            if (this.headIcon != null)
            {
                this.headIcon.discard();
                this.headIcon = null;
            }
            if (this.rankImg != null)
            {
                this.rankImg.discard();
                this.rankImg = null;
            }
            if (this.bgImg != null)
            {
                this.bgImg.discard();
                this.bgImg = null;
            }
            if (this.titleIcon != null)
            {
                this.titleIcon.discard();
                this.titleIcon = null;
            }
        }

        protected override void _onHideWnd()
        {
            if (this.titleIcon != null)
            {
                this.titleIcon.hideWnd();
            }
        }

        /// <summary>
        /// Reset frees only the loaded textures and keeps the sprite wrappers. A recycled row can
        /// therefore be filled again by SetInfo without building the wrappers again.
        /// </summary>
        protected override void _onReset()
        {
            if (this.headIcon != null)
            {
                this.headIcon.discardTexture();
            }
            if (this.rankImg != null)
            {
                this.rankImg.discardTexture();
            }
            if (this.bgImg != null)
            {
                this.bgImg.discardTexture();
            }
            if (this.titleIcon != null)
            {
                this.titleIcon.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            if (this.titleIcon != null)
            {
                this.titleIcon.showWnd();
            }
        }

        /// <summary>
        /// Wrappers are built here from components on wnd. If wnd is null, no wrapper or click
        /// handler is set up. The title widget is created only when its component exists.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            if (null != this.wnd.monoTitleIcon)
            {
                this.titleIcon = new GUIWndSubTitleIcon(this.wnd.monoTitleIcon);
            }
            this.headIcon = new WCGGuiWndSprite(this.wnd.headIconImg);
            this.rankImg = new WCGGuiWndSprite(this.wnd.numImg);
            this.bgImg = new WCGGuiWndSprite(this.wnd.bgImg);
            ALUGUICommon.combineBtnClick(this.wnd.btn, new Action<GameObject>(this.onClickBtn));
        }

        public void SetInfo(GC2GS_Arena1OpponestInfo _info)
        {
            if (_info == null)
            {
                return;
            }
            if (_info != null)
            {
                this.titleIcon.SetPointInfo(_info.getUid(), true);
            }
            ALUGUICommon.setLabelTxt(this.wnd.nameTxt, TransitionUtil.GetNameWithGuildCode(_info.getGuildCode(), _info.getName()));
            ALUGUICommon.setLabelTxt(this.wnd.levelTxt, _info.getLevel());
            ALUGUICommon.setLabelTxt(this.wnd.powerTxt, _info.getPower());
            // The record's icon key is looked up in the master icon table, and that entry's MainId
            // and SubId pair selects the head texture.
            MasterIconDoc masterIconDoc = MasterIconDocTable.MasterIconDocsByKey(_info.getIcon());
            this.headIcon.setTexture(masterIconDoc.MasterIcon.Value.MainId, masterIconDoc.MasterIcon.Value.SubId);
            int rank = _info.getRank();
            this.uid = _info.getUid();
            // For a rank of 3 or lower, the rank image uses sub id 400 plus the rank (rank 2 gives
            // 402) and the background uses 420 plus the rank. Larger ranks show the number as text
            // over the 424 background. In both branches the local player's own row uses 420
            // instead.
            if (rank <= 3)
            {
                this.rankImg.setTexture(40000, 400 + rank);
                if (_info.getUid() == CharacterMgr.instance.PlayerId)
                {
                    this.bgImg.setTexture(40000, 420);
                }
                else
                {
                    this.bgImg.setTexture(40000, 420 + rank);
                }
                // The two branches switch opposite objects on and off, so a recycled row shows
                // only one of the number image and the number text.
                ALUGUICommon.setGameObjEnable(this.wnd.numImg);
                ALUGUICommon.setGameObjDisable(this.wnd.numTxt);
            }
            else
            {
                if (_info.getUid() == CharacterMgr.instance.PlayerId)
                {
                    this.bgImg.setTexture(40000, 420);
                }
                else
                {
                    this.bgImg.setTexture(40000, 424);
                }
                ALUGUICommon.setLabelTxt(this.wnd.numTxt, rank);
                ALUGUICommon.setGameObjEnable(this.wnd.numTxt);
                ALUGUICommon.setGameObjDisable(this.wnd.numImg);
            }
        }

        /// <summary>
        /// Builds and sends the team query from the uid stored by the last SetInfo.
        /// </summary>
        private void onClickBtn(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_002_QueryDefineTeam(this.uid));
        }
    }
}
