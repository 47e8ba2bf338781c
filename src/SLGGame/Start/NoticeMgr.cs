/*
 * Holds the pre-game notice. A notice counts as present only when both it and its content are
 * non-null, so a NoticeInfo set without content still reports none.
 */
namespace SLGGame
{
    /// <summary>
    /// 公告数据: 游戏开始前的公告
    /// </summary>
    public class NoticeMgr
    {
        /// <summary>
        /// 游戏开始前的公告, 没有时为null
        /// </summary>
        public NoticeInfo beforeNotice { get; private set; }

        public bool hasBeforeNotice
        {
            get { return null != beforeNotice && null != beforeNotice.content; }
        }

        public void setBeforeNotice(NoticeInfo _notice)
        {
            beforeNotice = _notice;
        }
    }
}
