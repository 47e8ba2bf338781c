/*
 * A scrolling marquee that plays queued system messages one at a time from ChatMgr.msgList, whose
 * head entry is the one playing. ShowMsg appends, InserMsg prepends, and the
 * UPDATE_CHAT_HORSERACELAMP message triggers a check. Each starts playback only when the list
 * holds exactly one entry. MoveText places the text past the mask's right side and starts a linear
 * tween to the left. OnCompleteTween then removes the finished text, unless it is the only entry,
 * and plays the new head or hides the object. A last remaining message therefore stays in the list
 * and replays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using DG.Tweening;

namespace SLGGame
{
    public class GUIWndSubSysMsg : GarvaFen._ATALBasicUISubWnd<GUIMonoSubSysMsg>
    {
        public GUIWndSubSysMsg(GUIMonoSubSysMsg _wnd)
            : base(_wnd)
        {
        }

        #region 成员变量
        /// <summary>
        /// Cached at init; MoveText moves this transform.
        /// </summary>
        private RectTransform msgRect;			// Text文本对象
        /// <summary>
        /// Non-empty while a tween runs. MoveText refuses to start another, and OnCompleteTween
        /// removes this exact text.
        /// </summary>
        private string playingTips;              // 正在播放的提示信息

        // 遮罩对象宽度
        private float maskWidth
        {
            get
            {
                if (null == this.wnd.maskRect)
                {
                    // Falls back to a fixed 800 width when no mask rect is set.
                    return 800f;
                }
                return this.wnd.maskRect.rect.width;
            }
        }

        #endregion
        #region 重载方法
        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }

            this.msgRect = this.wnd.txtMsg.GetComponent<RectTransform>();
            this.playingTips = string.Empty;

            ALUGUICommon.setLabelTxt(this.wnd.txtMsg, string.Empty);
        }

        protected override void _onShowWnd()
        {
            // Resumes the head of the shared queue, since messages may have queued while hidden.
            if (Singleton<ChatMgr>.instance.msgList.Count > 0)
            {
                ALUGUICommon.setGameObjEnable(this.wnd.gameObject, true);
                this.MoveText(Singleton<ChatMgr>.instance.msgList[0]);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(this.wnd.gameObject, false);
            }

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_HORSERACELAMP, RefreshHorseRaceLamp);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_HORSERACELAMP, RefreshHorseRaceLamp);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 刷新走马灯
        /// </summary>
        /// <param name="_obj"></param>
        private void RefreshHorseRaceLamp(object _obj)
         {
             if (null == this.wnd)
             {
                 return;
             }

            // A count of exactly one means the list was empty before the new entry, so nothing is
            // playing yet.
            if (Singleton<ChatMgr>.instance.msgList.Count == 1)
            {
                ALUGUICommon.setGameObjEnable(this.wnd.gameObject, true);
                this.MoveText(Singleton<ChatMgr>.instance.msgList[0]);
            }
        }

        /// <summary>
        /// 显示tips
        /// </summary>
        /// <param name="_msg"></param>
        public void ShowMsg(string _msg)
        {
            Singleton<ChatMgr>.instance.msgList.Add(_msg);
            if (Singleton<ChatMgr>.instance.msgList.Count == 1)
            {
                ALUGUICommon.setGameObjEnable(this.wnd.gameObject, true);
                this.MoveText(Singleton<ChatMgr>.instance.msgList[0]);
            }
        }
        /// <summary>
        /// 插入新的数据
        /// </summary>
        /// <param name="_msg"></param>
        public void InserMsg(string _msg)
        {
            // Removal on completion goes by the playing text, not by index. Inserting ahead of a
            // running message still removes the right one, and the inserted text plays next.
            Singleton<ChatMgr>.instance.msgList.Insert(0, _msg);
            if (Singleton<ChatMgr>.instance.msgList.Count == 1)
            {
                ALUGUICommon.setGameObjEnable(this.wnd.gameObject, true);
                this.MoveText(Singleton<ChatMgr>.instance.msgList[0]);
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 移动文本
        /// </summary>
        private void MoveText(string _msg)
        {
            // When hidden or busy, the message stays queued; _onShowWnd or OnCompleteTween picks
            // it up later.
            if (!this.isShow || !string.IsNullOrEmpty(this.playingTips))
            {
                return;
            }

            this.playingTips = _msg;

            // 设置文本
            ALUGUICommon.setLabelTxt(this.wnd.txtMsg, _msg);

            //--- 移动动画设置

            Vector3 _offsetPos = this.msgRect.anchoredPosition;

            // 计算文本长度
            float _contentLenght = this.wnd.txtMsg.preferredWidth;
            // Example: text width 300 and mask width 800 give _length 700, a start X of 1100 and
            // an end X of -700, with duration 1100 / speed.
            float _length = _contentLenght + maskWidth / 2f;
            // 计算关于左半轴的公式
            float _endPos = _length + maskWidth / 2f;

            //--- Transform进入遮罩右侧起始位置

            msgRect.anchoredPosition = new Vector3(_length + maskWidth / 2f, _offsetPos.y, _offsetPos.z);

            // 开启文本移动动画
            msgRect.DOLocalMoveX(-1*_length, _endPos / this.wnd.speed, false).SetEase(Ease.Linear).OnComplete(this.OnCompleteTween);
        }

        /// <summary>
        /// 完成动画回调
        /// </summary>
        private void OnCompleteTween()
        {
            //多于一个值时 移除
            if (Singleton<ChatMgr>.instance.msgList.Count > 1)
            {
                // Remove deletes the first entry equal to the played text, so duplicate messages
                // are removed one per pass.
                Singleton<ChatMgr>.instance.msgList.Remove(playingTips);
            }

            // Cleared before MoveText, whose busy check would otherwise skip the next message.
            playingTips = String.Empty;

            if (Singleton<ChatMgr>.instance.msgList.Count == 0)
            {
                ALUGUICommon.setGameObjEnable(this.wnd.gameObject, false);
            }
            else
            {
                this.MoveText(Singleton<ChatMgr>.instance.msgList[0]);
            }
        }
        #endregion
    }
}
