/*
 * Turns tutorial notice strings into objects that locate the on-screen rectangle a notice should
 * frame. The string form is TYPE or TYPE:detail; the static readRectDealer picks the subclass by
 * TYPE and hands the detail to its readVariable. Later, getRect asks TutorialMgr for the rectangle
 * from the stored fields and returns whether one was found.
 */
using System;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 对限制提示的 矩形方框 处理
	/// </summary>
    public abstract class _AWCGTutorialNoticeRectDealer 
    {        
        /// <summary>
        /// 获得对应的矩形
        /// </summary>
        /// <returns>获取矩形是否成功</returns>
        public abstract bool getRect(out Rect _rect);

        /// <summary>
        /// 获得被限制的矩形信息类型
        /// </summary>
        public abstract SLGTutorialNoticeRectType noticeRectType { get; }

		public static _AWCGTutorialNoticeRectDealer readRectDealer(string _infoStr)
		{
			// Splits only at the first colon so the detail can hold more colons; with no colon, or
			// one at index 0, the whole string is taken as the type name and the detail is null.
			int index = _infoStr.IndexOf(':');

			string rectStr = _infoStr;
			string infostr = null;
			if(index > 0)
			{
				rectStr = _infoStr.Substring(0, index);
				// E.g. "DETAIL_PATH_RECT:WndA:Panel/Btn" gives type text "DETAIL_PATH_RECT" and
				// detail "WndA:Panel/Btn".
				infostr = _infoStr.Substring(index+1);
			}

			// Matched case-insensitively; an unknown type name makes Enum.Parse throw.
			SLGTutorialNoticeRectType rectType = (SLGTutorialNoticeRectType)Enum.Parse(typeof(SLGTutorialNoticeRectType), rectStr, true);

			return readRectDealer(rectType, infostr);
		}
        /// <summary>
        /// 按类型读入
        /// </summary>
        public static _AWCGTutorialNoticeRectDealer readRectDealer(SLGTutorialNoticeRectType _rectType, string _infoStr)
        {
            // NONE, and any type without a case, give null.
            switch (_rectType)
            {
                case SLGTutorialNoticeRectType.NONE:
                    return null;
                case SLGTutorialNoticeRectType.MAIN_EDGE_RECT:
                    return SLGTutorialNoticeMainEDGERectDealer.readVariable(_infoStr);
                case SLGTutorialNoticeRectType.DETAIL_PATH_RECT:
                    return SLGTutorialNoticeDetailPathRectDealer.readVariable(_infoStr);
				case SLGTutorialNoticeRectType.SUBITEM_RECT:
					return SLGTutorialNoticeSubItemRectDealer.readVariable(_infoStr);
            }
            return null;
        }
    }

    /// <summary>
    /// 根据主页面上的先关位置信息,矩形框信息：
    /// </summary>
    public class SLGTutorialNoticeMainEDGERectDealer : _AWCGTutorialNoticeRectDealer
    {
     
        #region 变量
        private SLGLockFuncType _m_eLockFuncType;
        #endregion
        #region 接口函数
        public override SLGTutorialNoticeRectType noticeRectType
        {
            get
            {
                return SLGTutorialNoticeRectType.MAIN_EDGE_RECT;
            }
        }

        public override bool getRect(out Rect _rect)
        {
            _rect = new Rect();

            return Singleton<TutorialMgr>.instance.getUIRectWithLockFuncType(_m_eLockFuncType, out _rect);
        }

        /// <summary>
        /// 读取
        /// </summary>
        public static SLGTutorialNoticeMainEDGERectDealer readVariable(string _str)
        {
            SLGTutorialNoticeMainEDGERectDealer rDealer = new SLGTutorialNoticeMainEDGERectDealer();
            // The detail is a single SLGLockFuncType name, matched case-insensitively; Enum.Parse
            // throws on a null or unknown name.
            rDealer._m_eLockFuncType = (SLGLockFuncType)Enum.Parse(typeof(SLGLockFuncType), _str, true);
            return rDealer;
        }

        #endregion
    }

    /// <summary>
    /// 根据详细面板上的路径：
    /// example:
    /// DETAIL_PATH_RECT:UI名:路径,
    /// UI名是固定的字段
    /// </summary>
    public class SLGTutorialNoticeDetailPathRectDealer : _AWCGTutorialNoticeRectDealer
    {
        #region 变量
        private string _m_vUIName;

        private string _m_vPath;
        #endregion
        #region 接口函数
        public override SLGTutorialNoticeRectType noticeRectType
        {
            get
            {
                return SLGTutorialNoticeRectType.DETAIL_PATH_RECT;
            }
        }

        public override bool getRect(out Rect _rect)
        {
            _rect = new Rect();

            return Singleton<TutorialMgr>.instance.getUIRectWithLockFuncType(_m_vUIName, _m_vPath, out _rect);
        }

        /// <summary>
        /// 读取变量的配置串
        /// </summary>
        public static SLGTutorialNoticeDetailPathRectDealer readVariable(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                Debug.LogError("限制提示配置错误 - SLGTutorialNoticeDetailPathRectDealer example: enum:uiname:path， Error Str: " + _str);
                return null;
            }

            // E.g. "WndA:Panel/Btn" gives UI name "WndA" and path "Panel/Btn"; anything after a
            // second colon is dropped, so the path cannot contain a colon.
            string[] strs = _str.Split(':');
            if (strs.Length < 2)
            {
                Debug.LogError("限制提示配置错误 - SLGTutorialNoticeDetailPathRectDealer example: enum:uiname:path， Error Str: " + _str);
                return null;
            }

            SLGTutorialNoticeDetailPathRectDealer rDealer = new SLGTutorialNoticeDetailPathRectDealer();
            rDealer._m_vUIName = strs[0];
            rDealer._m_vPath = strs[1];
            return rDealer;
        }
        #endregion
    }

    /// <summary>
    /// 根据功能类型及道具信息：
    /// example:
    /// SUBITEM_RECT:SLGLockFuncType:[道具类型]:[道具id]
    /// </summary>
    public class SLGTutorialNoticeSubItemRectDealer : _AWCGTutorialNoticeRectDealer
    {
        #region 变量
        private SLGLockFuncType _m_eLockFuncType;

        private int _m_vItemType;

        private int _m_vItemNo;
        #endregion
        #region 接口函数
        public override SLGTutorialNoticeRectType noticeRectType
        {
            get
            {
                return SLGTutorialNoticeRectType.SUBITEM_RECT;
            }
        }

		public override bool getRect(out Rect _rect)
		{
			_rect = new Rect();

			return Singleton<TutorialMgr>.instance.getUIRectWithLockFuncType(_m_eLockFuncType, _m_vItemType, _m_vItemNo, out _rect);
		}

        /// <summary>
        /// 读取变量的配置串
        /// </summary>
        public static SLGTutorialNoticeSubItemRectDealer readVariable(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                Debug.LogError("配置错误 - SLGTutorialNoticeSubItemRectDealer example: SUBITEM_RECT:SLGLockFuncType[:1001][:1001]， Error Str: " + _str);
                return null;
            }

            // Parts are the lock function name, then an optional item type and item number, each 0
            // when absent; e.g. "SomeFunc:3" yields type 3 and number 0.
            string[] strs = _str.Split(':');
            SLGTutorialNoticeSubItemRectDealer rDealer = new SLGTutorialNoticeSubItemRectDealer();
            try
            {
                rDealer._m_eLockFuncType = (SLGLockFuncType)Enum.Parse(typeof(SLGLockFuncType), strs[0], true);
                if(strs.Length > 1)
                {
                    rDealer._m_vItemType = int.Parse(strs[1]);
                }else
                {
                    rDealer._m_vItemType = 0;
                }

                if(strs.Length > 2)
                {
                    rDealer._m_vItemNo = int.Parse(strs[2]);
                }else
                {
                    rDealer._m_vItemNo = 0;
                }
            }
            catch(Exception)
            {
                // After a bad name or number the error is logged and the dealer is still returned,
                // holding the fields parsed before the failure and defaults for the rest.
                Debug.LogError("配置错误 - SLGTutorialNoticeSubItemRectDealer example: SUBITEM_RECT:SLGLockFuncType:EWCGUISceneType[:1001][:1001]， Error Str: " + _str);
            }

            return rDealer;
        }
        #endregion
    }
}
