/*
 * Grid item logic object that records which data index it currently shows; the index starts at -1
 * and can be set only from within the same assembly.
 */
namespace GarvaFen
{
    /// <summary>
    /// 滚动格子列表中单个格子的逻辑对象基类
    /// </summary>
    /// <typeparam name="T">格子界面对象脚本类型</typeparam>
    public abstract class _ATALUGUIBasicGridItemWnd<T> : _ATALBasicUISubWnd<T> where T : _TALUGUIMonoGridItem
    {
        private int _m_iItemIdx;

        protected _ATALUGUIBasicGridItemWnd(T _wnd)
            : base(_wnd)
        {
            _m_iItemIdx = -1;
        }

        /// <summary>
        /// 格子当前对应的数据序号
        /// </summary>
        public int itemIdx
        {
            get { return _m_iItemIdx; }
            internal set { _m_iItemIdx = value; }
        }
    }
}
