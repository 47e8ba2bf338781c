/*
 * Notice data: a NoticeInfo wraps a NoticeContent holding a subject and a serializable list of
 * pages, and each page is tagged with its content type. Pages are read only through getSubContent,
 * which returns null instead of throwing when the list is null or the index is out of range.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公告
    /// </summary>
    public class NoticeInfo
    {
        public NoticeContent content;
    }

    /// <summary>
    /// 公告内容: 标题与按页显示的子内容
    /// </summary>
    [Serializable]
    public class NoticeContent
    {
        public string subject;
        /// <summary>
        /// SerializeField lets Unity's serializer fill this private list.
        /// </summary>
        [SerializeField]
        private List<NoticeSubContent> subContents = new List<NoticeSubContent>();

        /// <summary>
        /// 第_idx页的子内容, 超出范围时为null
        /// </summary>
        public NoticeSubContent getSubContent(int _idx)
        {
            if (null == subContents || _idx < 0 || _idx >= subContents.Count)
                return null;
            return subContents[_idx];
        }
    }

    /// <summary>
    /// 公告的一页: 文字, 或图片的地址
    /// </summary>
    [Serializable]
    public class NoticeSubContent
    {
        public BRIDAVEXNoticeContentType contentType;
        public string content;
    }
}
