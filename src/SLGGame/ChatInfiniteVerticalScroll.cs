/*
 * Sizes each chat row to its message by measuring a template item once and setting each row's
 * LayoutElement minHeight from that template plus the row's own text and translation heights.
 * SetItemList has to run before rows are sized: it measures the template, stores the list and
 * count, then calls the base Init and can scroll to the bottom. SetNewItemSize then refreshes the
 * GUIWndChatItem for a row's RectTransform with the ChatInfo at that index. Wrappers and
 * LayoutElements are cached per RectTransform in dictionaries, so a reused row keeps its wrapper.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class ChatInfiniteVerticalScroll : InfiniteVerticalScroll
    {
        public GameObject tempItem;
        private bool initTempItem = false;

        private float tempHeight;
        private float tempTextHeight;

        protected override void SetNewItemSize(RectTransform _transform, int _itemIdx, bool _isInit = true)
        {
            // Indexes with no matching ChatInfo are left unsized and unrefreshed.
            if (_m_lChatInfoList == null || _itemIdx >= _m_lChatInfoList.Count)
                return;

            GUIWndChatItem chatItem;
            if (chatItemList == null)
                chatItemList = new Dictionary<RectTransform, GUIWndChatItem>();
            if (chatItemList.ContainsKey(_transform))
            {
                chatItem = chatItemList[_transform];
            }
            else
            {
                // A wrapper is built only the first time a transform is seen; later calls for the
                // same transform reuse it.
                chatItem = new GUIWndChatItem(_transform.GetComponent<GUIMonoChatItem>());
                chatItemList[_transform] = chatItem;
            }

            // 此处刷新 对应位置的 聊天项
            chatItem.RefreshChatItem(_m_lChatInfoList[_itemIdx], _isInit);

            if (layoutElementDic == null)
                layoutElementDic = new Dictionary<RectTransform, LayoutElement>();
            if (!layoutElementDic.ContainsKey(_transform))
                layoutElementDic[_transform] = _transform.GetComponent<LayoutElement>();
            // Text rows grow by how much their text exceeds the template's text, e.g. template 80,
            // template text 20, row text 50, translation 0 gives 110.
            if (!_m_lChatInfoList[_itemIdx].isEmoji)
                layoutElementDic[_transform].minHeight = tempHeight + (chatItem.GetPerredHeight() - tempTextHeight) + chatItem.GetTranslateHeight();
            else
                layoutElementDic[_transform].minHeight = tempHeight + chatItem.GetTranslateHeight();
        }

        private List<ChatInfo> _m_lChatInfoList;

        private Dictionary<RectTransform, GUIWndChatItem> chatItemList;
        public void SetItemList(List<ChatInfo> _list, bool _moveToEnd = true)
        {
            // If tempItem is null the flag stays false and both template heights stay 0, so
            // measuring is retried on the next call.
            if (!initTempItem)
                InitTempItem();

            if (chatItemList == null)
                chatItemList = new Dictionary<RectTransform, GUIWndChatItem>();
            if (layoutElementDic == null)
                layoutElementDic = new Dictionary<RectTransform, LayoutElement>();

            // The shorter-list check uses the old count, so it must come before count is
            // overwritten.
            if (count > _list.Count)
            {
                ClearAll();
            }

            this.count = _list.Count;
            this._m_lChatInfoList = _list;

            Init();

            if (_moveToEnd)
                MoveToBottom();
        }

        public void InitTempItem()
        {
            if (tempItem != null)
            {
                initTempItem = true;
                GUIWndChatItem chatItem = new GUIWndChatItem(tempItem.GetComponent<GUIMonoChatItem>());

                tempHeight = tempItem.GetComponent<RectTransform>().rect.height;
                tempTextHeight = chatItem.GetPerredHeight();
            }
        }
    }
}
