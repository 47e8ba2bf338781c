/*
 * Backs the arena opponent choice window. The window component holds the close and refresh
 * buttons, the power text, the jump toggle and a fixed array of opponent rows. Each row fills
 * itself from a server opponent record in SetInfo and keeps that opponent's uid and rank. The
 * battle button later passes these to the team edit window, and the head button sends a defence
 * team query with the uid. Awake must run before SetInfo, because it creates the head icon wrapper
 * that SetInfo draws into.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoArenaChoice : _AALBasicUIWndMono
    {
        public GameObject closeBtn;

        [TransManually]
        public Text powerTxt;

        [TransManually]
        public Toggle jumpTog;

        public GameObject refreshBtn;

        //对手组件数组 数量不可变
        [TransManually]
        public GUIMonoArenaChoiceOpponentItem[] opponentItemArray;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_ArenaChoice";
            }
        }
    }

    //对手Item
    public class GUIMonoArenaChoiceOpponentItem : MonoBehaviour
    {
        #region Components
        [TransManually]
        public Text nameTxt;
        [TransManually]
        public Image headIconImg;
        [TransManually]
        public Text levelTxt;
        [TransManually]
        public Text powerTxt;
        [TransManually]
        public Text rankNumTxt;

        public GameObject battleBtn;
        public GameObject headIconBtn;
        #endregion

        /// <summary>
        /// Created in Awake from headIconImg and released in OnDestroy; SetInfo assumes it exists.
        /// </summary>
        private WCGGuiWndSprite headIcon;

        //长连接数据
        private long uid;
        private int rank;

        /// <summary>
        /// Awake runs once per object, so each row binds its two click handlers a single time.
        /// </summary>
        void Awake()
        {
            headIcon = new WCGGuiWndSprite(headIconImg);

            //事件监听
            GarvaFen.ALUGUICommon.combineBtnClick(battleBtn, OnClickBattleBtn);
            GarvaFen.ALUGUICommon.combineBtnClick(headIconBtn, OnClickHeadIconBtn);
        }
        void OnDestroy()
        {
            // The field is cleared after discard, so a second OnDestroy pass skips the release.
            if (headIcon != null)
            {
                headIcon.discard();
                headIcon = null;
            }
        }

        public void SetInfo(GC2GS.GC2GS_Arena1OpponestInfo _info)
        {
            // A null record hides the whole row. This lets a short opponent list leave the extra
            // rows hidden; uid and rank keep whatever values they had before.
            if(_info == null)
            {
                this.gameObject.SetActive(false);
                return;
            }

            // The record's icon key selects a table entry whose main and sub ids pick the head
            // texture.
            var iconInfo = RefData.MasterIconDocTable.MasterIconDocsByKey(_info.getIcon());
            headIcon.setTexture(iconInfo.MasterIcon.Value.MainId, iconInfo.MasterIcon.Value.SubId);

            levelTxt.text = _info.getLevel().ToString();
            powerTxt.text = _info.getPower().ToString();
            rankNumTxt.text = _info.getRank().ToString();

            // The displayed name combines the guild code with the player name through a shared
            // helper.
            nameTxt.text = TransitionUtil.GetNameWithGuildCode(_info.getGuildCode(), _info.getName());
            // uid and rank are stored only for the two click handlers below.
            uid = _info.getUid();
            rank = _info.getRank();
        }

        //战斗按钮
        private void OnClickBattleBtn(GameObject _go)
        {
            GUIWndArenaTeamEdit.instance.ShowToFightWnd(rank, uid);
        }

        //头像按钮
        private void OnClickHeadIconBtn(GameObject _go)
        {
            // Only sends the defence team query for this uid; nothing in this class handles the
            // reply.
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_002_QueryDefineTeam(uid));
        }

    } 
}
