/*
 * Loads a panel window from a bundle folder under streaming assets through a resource core, and
 * checks that its hooks run in the order init, show, hide, discard. The panel fills in a title and
 * a grid whose items are copies of a template. Setting a smaller item count hides the extra
 * copies, and the close button hides the window. Discarding destroys the window's object on the
 * next frame. A second test shows that a window whose bundle is missing still calls its loader
 * back but never loads or shows.
 */
using System.Collections.Generic;
using System.IO;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class WindowTests
{
    // The game's resource modules (SLGGameResModule, WCGPlatResCore) play this part.
    class ResCore : ALResourceCore { }

    class ItemMono : _TALUGUIMonoGridItem { public Text txtName; }
    class GridMono : _TALUGUIMonoGridWnd<ItemMono> { }
    class PanelMono : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public Text txtTitle;
        public GridMono monoGrid;
    }

    class ItemWnd : _ATALUGUIBasicGridItemWnd<ItemMono>
    {
        public ItemWnd(ItemMono _wnd) : base(_wnd) { }
    }

    class GridWnd : _AALUGUIBasicGridSubWnd<ItemMono, GridMono, ItemWnd>
    {
        public List<string> names = new List<string>();
        public GridWnd(GridMono _gridMono) : base(_gridMono) { }
        protected override ItemWnd _createItemWnd(ItemMono _itemMono) { return new ItemWnd(_itemMono); }
        /// <summary>
        /// The item index selects the entry in names, so names must hold at least as many entries
        /// as the item count set on the grid.
        /// </summary>
        protected override void _refreshItemwnd(ItemWnd _itemWnd, int _itemIdx) { ALUGUICommon.setLabelTxt(_itemWnd.wnd.txtName, names[_itemIdx]); }
    }

    class PanelWnd : ALBasicHotFixWnd<PanelMono>
    {
        /// <summary>
        /// Static so that MissingWnd loads through the same core.
        /// </summary>
        public static ResCore core = new ResCore();
        public List<string> log = new List<string>();
        public GridWnd grid;

        public PanelWnd() : base(EALUIWndLayer.NORMAL) { }
        protected override string _monoAssetPath { get { return "ui/ui_test"; } }
        protected override string _monoObjName { get { return "Win_Panel"; } }
        protected override ALResourceCore _resourceCore { get { return core; } }

        protected override void _onWndInitDone()
        {
            log.Add("init");
            // Built when the window inits rather than when it shows, so one grid wrapper serves
            // every show until _onDiscard releases it.
            grid = new GridWnd(wnd.monoGrid);
            wnd.btnClose.combineBtnClick(_go => hideWnd());
        }
        protected override void _onShowWnd()
        {
            log.Add("show");
            wnd.txtTitle.setLabelTxt("Rules");
            grid.names = new List<string> { "a", "b", "c" };
            // The count is set only after names is filled, so each item refresh finds its entry.
            grid.setInitItemCount(grid.names.Count);
        }
        protected override void _onHideWnd() { log.Add("hide"); }
        protected override void _onDiscard() { log.Add("discard"); grid.discard(); }
    }

    static List<string> ShownItemNames(GridMono _grid)
    {
        // Items are the template's copies; a blank object hands out any component asked of it, so
        // they are told apart by name.
        var names = new List<string>();
        foreach (Transform t in _grid.itemTemplate.transform.parent)
        {
            // Skips the template itself, anything else under its parent, and copies that a smaller
            // count has hidden.
            if (t.name == _grid.itemTemplate.name + "(Clone)" && t.gameObject.activeSelf)
                names.Add(t.GetComponent<ItemMono>().txtName.text);
        }
        return names;
    }

    [Fact]
    public void WindowLoadsFromItsAssetShowsItsDataAndClosesOnItsButton()
    {
        EngineHost.Reset();
        Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "ui/ui_test"));
        var panel = new PanelWnd();

        bool shown = false;
        panel.showWnd(() => shown = true);

        Assert.True(shown);
        Assert.True(panel.isShow);
        Assert.Equal(new[] { "init", "show" }, panel.log);
        Assert.True(panel.wnd.gameObject.activeSelf);
        Assert.Equal("Rules", panel.wnd.txtTitle.text);
        Assert.Equal(new[] { "a", "b", "c" }, ShownItemNames(panel.wnd.monoGrid));
        Assert.False(panel.wnd.monoGrid.itemTemplate.gameObject.activeSelf);

        // A shorter list hides the items past its end.
        panel.grid.names = new List<string> { "z" };
        panel.grid.setItemCount(1);
        Assert.Equal(new[] { "z" }, ShownItemNames(panel.wnd.monoGrid));

        // Sends a click straight to the listener that combineBtnClick put on the button, so no
        // input handling is needed.
        panel.wnd.btnClose.GetComponent<ALUGUIEventTriggerListener>().OnPointerClick(new PointerEventData(EventSystem.current));
        Assert.False(panel.isShow);
        Assert.False(panel.wnd.gameObject.activeSelf);

        GameObject go = panel.wnd.gameObject;
        panel.discard();
        // One frame lets the destroy take effect; after it, the old object compares equal to null.
        EngineHost.RunFrame();
        Assert.Equal(new[] { "init", "show", "hide", "discard" }, panel.log);
        Assert.Null(panel.wnd);
        Assert.False(panel.isLoaded);
        Assert.True(go == null);
    }

    [Fact]
    public void WindowWhoseAssetIsMissingStaysHiddenAndStillAnswersTheLoader()
    {
        EngineHost.Reset();
        var mgrLoaded = 0;
        var panel = new MissingWnd();
        // The loader callback runs once even though no bundle exists at this path.
        panel.load(() => mgrLoaded++);
        panel.showWnd();

        Assert.Equal(1, mgrLoaded);
        Assert.False(panel.isLoaded);
        Assert.False(panel.isShow);
        Assert.Null(panel.wnd);
    }

    class MissingWnd : ALBasicHotFixWnd<PanelMono>
    {
        public MissingWnd() : base(EALUIWndLayer.NORMAL) { }
        protected override string _monoAssetPath { get { return "ui/no_such_bundle"; } }
        protected override string _monoObjName { get { return "Win_Panel"; } }
        protected override ALResourceCore _resourceCore { get { return PanelWnd.core; } }
    }
}
