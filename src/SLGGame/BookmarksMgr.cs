/*
 * Keeps the client's bookmarks in one dictionary keyed by position text (server id, x, y).
 * OnGetAllBookmarks replaces the whole set. The add, update and delete handlers then change single
 * entries and send UPDATE_BOOKMARK with no payload, but only when the dictionary actually changed.
 * A full reload sends no message. Every lookup by position goes through MergeString, so bookmarks
 * on the same server and coordinates share one entry.
 */
namespace SLGGame
{
    using GC2GS;
    using System.Collections.Generic;
    using UnityEngine;

    public class BookmarksMgr : Singleton<BookmarksMgr>
    {
        /// <summary>
        /// Keyed by MergeString of each bookmark's position, so there is at most one bookmark per
        /// server and coordinate.
        /// </summary>
        public Dictionary<string, GC2GS_BookmarkInfo> bookmarksDic = new Dictionary<string, GC2GS_BookmarkInfo>();

        public BookmarksMgr()
        {
        }

        public List<GC2GS_BookmarkInfo> GetBookmarksTypeList(BookmarksType _type)
        {
            List<GC2GS_BookmarkInfo> infoList = new List<GC2GS_BookmarkInfo>();
            using (Dictionary<string, GC2GS_BookmarkInfo>.ValueCollection.Enumerator enumerator = this.bookmarksDic.Values.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GC2GS_BookmarkInfo current = enumerator.Current;
                    // All returns every bookmark; any other value keeps bookmarks whose getType()
                    // equals the enum's integer value.
                    if (_type == BookmarksType.All)
                    {
                        infoList.Add(current);
                    }
                    else if ((int)_type == current.getType())
                    {
                        infoList.Add(current);
                    }
                }
            }
            return infoList;
        }

        /// <summary>
        /// True when a bookmark exists at this server and coordinate.
        /// </summary>
        public bool IsBookmarksList(GC2GS_PositionInfo _info)
        {
            return this.bookmarksDic.ContainsKey(this.MergeString(_info));
        }

        public void OnGetAllBookmarks(List<GC2GS_BookmarkInfo> _dataList)
        {
            // Clearing first makes this a full replace; when positions repeat, the first entry
            // wins and later ones are dropped without error.
            this.bookmarksDic.Clear();
            for (int i = 0; i < _dataList.Count; i++)
            {
                if (!this.bookmarksDic.ContainsKey(this.MergeString(_dataList[i].getPos())))
                {
                    this.bookmarksDic.Add(this.MergeString(_dataList[i].getPos()), _dataList[i]);
                }
            }
        }

        public void OnAddBookmarks(GC2GS_BookmarkInfo _data)
        {
            // A position that is already bookmarked is ignored silently, and no message is sent.
            if (!this.bookmarksDic.ContainsKey(this.MergeString(_data.getPos())))
            {
                this.bookmarksDic.Add(this.MergeString(_data.getPos()), _data);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_BOOKMARK, null);
            }
        }

        public void OnUpadateBookmarks(GC2GS_BookmarkInfo _data)
        {
            GC2GS_BookmarkInfo gc2GS_BookmarkInfo = null;
            // Replaces the stored info only at an existing position; an unknown position is
            // logged, not added.
            if (this.bookmarksDic.TryGetValue(this.MergeString(_data.getPos()), out gc2GS_BookmarkInfo))
            {
                this.bookmarksDic[this.MergeString(_data.getPos())] = _data;
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_BOOKMARK, null);
            }
            else
            {
                Debug.LogError("修改书签列表不存在。位置:" + _data.getPos().getX() + ", " + _data.getPos().getY());
            }
        }

        public void OnDeleteBookmarks(GC2GS_PositionInfo _data)
        {
            GC2GS_BookmarkInfo gc2GS_BookmarkInfo = null;
            // An unknown position is only logged, so listeners get no UPDATE_BOOKMARK for it.
            if (this.bookmarksDic.TryGetValue(this.MergeString(_data), out gc2GS_BookmarkInfo))
            {
                this.bookmarksDic.Remove(this.MergeString(_data));
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_BOOKMARK, null);
            }
            else
            {
                Debug.LogError("删除书签列表不存在。位置:" + _data.getX() + ", " + _data.getY());
            }
        }

        private string MergeString(GC2GS_PositionInfo _pos)
        {
            // Example: server 2, x 10, y 20 gives the key "2,10,20".
            return _pos.getServerId() + "," + _pos.getX() + "," + _pos.getY();
        }

        public long GetBid(GC2GS_PositionInfo _pos)
        {
            // The dictionary indexer throws KeyNotFoundException when no bookmark is at this
            // position; IsBookmarksList can check first.
            return this.bookmarksDic[this.MergeString(_pos)].getBId();
        }
    }
}
