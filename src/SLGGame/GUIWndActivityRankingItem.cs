/*
 * Fills one leaderboard row. Ranks 1 to 3 get icon and background sprites from GeneralTable, other
 * ranks get a plain background and a numeric rank label, and SetMyRankBg can then swap in the
 * player's own background. The sprite wrappers are created only when their images exist, and their
 * textures are released on reset and on discard.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndActivityRankingItem : _ATALUGUIBasicGridItemWnd<GUIMonoActivityRankingItem>
    {
        /// <summary>
        /// Ranks at or below this value show the image group instead of the number text.
        /// </summary>
        private const int MAX_IMAGE_RANK = 3;

        WCGGuiWndSprite _m_wIcon;
        WCGGuiWndSprite _m_wIconBg;

        public GUIWndActivityRankingItem(GUIMonoActivityRankingItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgRank)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgRank);
            }

            if (null != wnd.imgRankBg)
            {
                _m_wIconBg = new WCGGuiWndSprite(wnd.imgRankBg);
            }
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
                // The texture is released before the wrapper itself, and the fields are nulled so
                // later calls skip them.
                _m_wIcon.discard();
            }
            _m_wIcon = null;

            if (_m_wIconBg != null)
            {
                _m_wIconBg.discardTexture();
                _m_wIconBg.discard();
            }
            _m_wIconBg = null;
        }

        /// <summary>
        /// Rank from the last SetData call, compared by SetMyRankBg.
        /// </summary>
        int rank;
        public void SetData(LeaderBoardPlayerInfo _pointRank)
        {
            // A null row changes nothing, so the earlier content stays visible.
            if (_pointRank == null)
                return;

            rank = _pointRank.rank;

            // Ranks of 0 or below also take this branch but match none of the three cases, so no
            // texture is set for them. Textures are set only when both sprite wrappers exist.
            if (_pointRank.rank <= MAX_IMAGE_RANK)
            {
                if (_m_wIcon != null && _m_wIconBg != null)
                {
                    _m_wIcon.showWnd();
                    if (_pointRank.rank == 1)
                    {
                        _m_wIcon.setTexture(GeneralTable.Instance.RankIcon1.Value.MainId, GeneralTable.Instance.RankIcon1.Value.SubId);
                        _m_wIconBg.setTexture(GeneralTable.Instance.RankBg1.Value.MainId, GeneralTable.Instance.RankBg1.Value.SubId);
                    }
                    if (_pointRank.rank == 2)
                    {
                        _m_wIcon.setTexture(GeneralTable.Instance.RankIcon2.Value.MainId, GeneralTable.Instance.RankIcon2.Value.SubId);
                        _m_wIconBg.setTexture(GeneralTable.Instance.RankBg2.Value.MainId, GeneralTable.Instance.RankBg2.Value.SubId);
                    }
                    if (_pointRank.rank == 3)
                    {
                        _m_wIcon.setTexture(GeneralTable.Instance.RankIcon3.Value.MainId, GeneralTable.Instance.RankIcon3.Value.SubId);
                        _m_wIconBg.setTexture(GeneralTable.Instance.RankBg3.Value.MainId, GeneralTable.Instance.RankBg3.Value.SubId);
                    }
                }
            }
            else
            {
                if (_m_wIconBg != null)
                {
                    // Rank 4 and above share one background. The icon is not shown because goImage
                    // is disabled below.
                    _m_wIconBg.setTexture(GeneralTable.Instance.RankBg4.Value.MainId, GeneralTable.Instance.RankBg4.Value.SubId);
                }
            }

            ALUGUICommon.setGameObjEnable(wnd.goImage, _pointRank.rank <= MAX_IMAGE_RANK);

            ALUGUICommon.setGameObjEnable(wnd.txtRank, _pointRank.rank > MAX_IMAGE_RANK);
            ALUGUICommon.setLabelTxt(wnd.txtRank, _pointRank.rank);
            ALUGUICommon.setLabelTxt(wnd.txtName, _pointRank.name);
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, _pointRank.guildName);
            ALUGUICommon.setLabelTxt(wnd.txtScore, _pointRank.value);
        }

        /// <summary>
        /// For example, a row last set to rank 7 and called with _rank 7 switches its background to
        /// RankBg0. Any other value leaves the background as SetData set it.
        /// </summary>
        public void SetMyRankBg(int _rank)
        {
            if (rank == _rank && _m_wIconBg != null)
            {
                _m_wIconBg.setTexture(GeneralTable.Instance.RankBg0.Value.MainId, GeneralTable.Instance.RankBg0.Value.SubId);
            }
        }
    }
}
