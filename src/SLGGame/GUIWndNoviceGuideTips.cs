/*
 * Timed text notice on the NOTICE_NOOP layer that hides itself after a delay or when its close
 * button is pressed. ShowTip stores the text and delay before calling showWnd, because _onShowWnd
 * reads both values. ShowTipEx first resolves the text as a language key.
 */
namespace SLGGame {
  using GarvaFen;
  using SLGGame;
  using UnityEngine;

  public class GUIWndNoviceGuideTips : SLGBasicUIWnd<GUIWndNoviceGuideTips, GUIMonoNoviceGuideTips> {
    protected override string _monoAssetPath {
      get {
        return GUIMonoNoviceGuideTips.assetPath;
      }
    }

    protected override string _monoObjName {
      get {
        return GUIMonoNoviceGuideTips.objName;
      }
    }
    protected override ALResourceCore _resourceCore {
      get {
        return SLGGameResModule.instance;
      }
    }

    string _m_vTip;

    float _m_vTime;

    /// Constructors
    public GUIWndNoviceGuideTips() : base(GarvaFen.EALUIWndLayer.NOTICE_NOOP) {
     //初始化函数
    }

    /// 该函数会在wnd走完_onLoadWndResource开始时立即调用最早调用
    protected override void _onWndInitDone() {
      ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
    }

    /// 该函数会在wnd走完启动动画后调用
    protected override void _onShowWnd() {
      ALUGUICommon.setLabelTxt(wnd.txtTip, _m_vTip);

      // Schedules hideWnd after _m_vTime, which defaults to 2 through ShowTip.
      ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(hideWnd), _m_vTime);
    }

    /// 该函数会在隐藏完成wnd启动动画后马上被立即调用
    protected override void _onHideWnd() {
    }

    /// 该函数会在reset之前left走完copy动画之后调用，主要是用于重置wnd，以应对下次wnd的显示
    protected override void _onReset() {
    }

    protected override void _onDiscard() {
    }

    private void OnClickClose(GameObject _go) {
      hideWnd();
    }

    public void ShowTip(string _tip, float _time = 2f) {
      _m_vTip = _tip;

      _m_vTime = _time;

      showWnd();
    }

    /// <summary>
    /// Treats _tip as a language key and displays the looked-up text instead of the raw string.
    /// </summary>
    public void ShowTipEx(string _tip, float _time = 2f) {
      _tip = SLGLanguageSqlite.instance.GetLanguage(_tip);
      ShowTip(_tip, _time);
    }
  }
}
