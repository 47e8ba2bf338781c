/*
 * Shows every emoji listed in GeneralTable as a selectable grid. The current choice lives in the
 * public fields selectEmoji, emojiMainId and emojiSubId. A callback installed on each item in
 * _createItemWnd writes those fields. RefreshGrid clears the choice to -1, sizes the grid to
 * EmojiIconLength, refreshes all items and scrolls to the top. During refresh, the chosen index,
 * or index 0 when nothing is chosen, is switched on, and that reports its icon ids back through
 * the callback.
 */
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame {
    public class GUIWndChatEmojiGrid : _AALUGUIBasicGridSubWnd<GUIMonoChatEmojiItem, GUIMonoChatEmojiGrid, GUIWndChatEmojiItem> {
        /// <summary>
        /// -1 means no emoji is chosen. It is set on init and by every RefreshGrid.
        /// </summary>
        public int selectEmoji;
        public int emojiMainId;
        public int emojiSubId;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_gridMono">需要Wnd自动绑定的那个Grid的Mono对象</param>
        public GUIWndChatEmojiGrid(GUIMonoChatEmojiGrid _gridMono) : base(_gridMono) {
        }
        /// <summary>
        /// 创建一个新对象
        /// </summary>
        /// <param name="_itemMono">对象上的Mono对象</param>
        /// <returns>返回创建对象上的Wnd对象</returns>
        protected override GUIWndChatEmojiItem _createItemWnd(GUIMonoChatEmojiItem _itemMono) {
            GUIWndChatEmojiItem wnd = new GUIWndChatEmojiItem(_itemMono);
            wnd.showWnd();
            // Runs when an item is clicked or selected through RefreshSelect(true), and copies
            // that item's index and icon ids into this grid's fields.
            wnd._m_dClickItemDelegate = (selectItem, mainID, subID) => {
                selectEmoji = selectItem;
                emojiMainId = mainID;
                emojiSubId = subID;
            };
            return wnd;
        }
        /// <summary>
        /// 刷新某个对象上的信息,某个对象的index通过itemIdx获取
        /// </summary>
        /// <param name="_itemWnd">UI对象上的Wnd对象</param>
        protected override void _refreshItemwnd(GUIWndChatEmojiItem _itemWnd, int _itemIdx) {
            int selectedItemIdx = _itemIdx;
            // Indexes beyond the table's emoji count are skipped, leaving that item as it was.
            if (selectedItemIdx >= GeneralTable.Instance.EmojiIconLength) {
                return;
            }
            int mainID =  GeneralTable.Instance.EmojiIcon(_itemIdx).Value.MainId;
            int subID =  GeneralTable.Instance.EmojiIcon(_itemIdx).Value.SubId;
            // SetIcon must run before RefreshSelect below, because selecting reports the ids that
            // SetIcon stores on the item.
            _itemWnd.SetIcon(mainID, subID);

            // Example: right after RefreshGrid selectEmoji is -1. Refreshing index 0 sets it to 0,
            // and RefreshSelect(true) fires the callback, which fills emojiMainId and emojiSubId
            // from that item's icon.
            if (selectEmoji == -1 && _itemIdx == 0) {
                selectEmoji = _itemIdx;
                _itemWnd.RefreshSelect(true);
            } else if (_itemIdx == selectEmoji) {
                selectEmoji = _itemIdx;
                _itemWnd.RefreshSelect(true);
            } else {
                _itemWnd.RefreshSelect(false);
            }
        }
        /// <summary>
        /// 当Wnd自己加载完自己之后
        /// </summary>
        protected override void _onWndInitDone() {
            if (null == wnd) {
                return;
            }
            selectEmoji = -1;
        }
        /// <summary>
        /// 当显示该Wnd时执行
        /// </summary>
        protected override void _onShowWnd() {
        }
        /// <summary>
        /// 当隐藏该Wnd时执行
        /// </summary>
        protected override void _onHideWnd() {
        }
        /// <summary>
        /// 当重置该Wnd时执行
        /// </summary>
        protected override void _onReset() {}
        /// <summary>
        /// 当销毁该Wnd时执行
        /// </summary>
        protected override void _onDiscard() {}

        public void RefreshGrid() {
            selectEmoji = -1;
            setItemCount(GeneralTable.Instance.EmojiIconLength);
            forceRefreshAllItem();
            moveToRealTop();
        }
    }
}
