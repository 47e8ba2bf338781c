/*
 * Holds one notice's title text and two content holders, one for text and one for a raw image, so
 * either kind of content can be shown.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 一条公告：标题与文字或图片内容
    /// </summary>
    public class WCGGGUIMonoNoticeInfo : _AALBasicUIWndMono
    {
        public RawImage imageContent;
        [TransManually]
        public Text txtTitle;
        public GameObject textContentGo;
        public GameObject imageContentGo;
        [TransManually]
        public Text txtContent;
    }
}
