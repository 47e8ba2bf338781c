/*
 * Shows a paged picture tutorial, one entry of wnd.goTextureList at a time, with left and right
 * buttons to move between pages. OpenWnd resets the page to 0 before showing the window, and
 * _onShowWnd draws that page. The left handler stops at 0 and the right handler stops at the last
 * page, so index stays in 0..Count-1.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;

	public class GUIWndCityTeaching : SLGBasicUIWnd<GUIWndCityTeaching, GUIMonoCityTeaching>
	{
		public GUIWndCityTeaching() : base(EALUIWndLayer.ADDITION)
		{

		}

        protected override string _monoAssetPath
        {
			get { return GUIMonoCityTeaching.assetPath; }
        }

        protected override string _monoObjName
        {
			get { return GUIMonoCityTeaching.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
			get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // With no pages, none of the three buttons gets a click handler.
            if(wnd.goTextureList == null || wnd.goTextureList.Count == 0)
            {
				Debug.LogError("goTextureList 图片列表为空");
				return;
            }

			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
			ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
		}

		/// <summary>
		/// The current page, shared by the button handlers and SetTexture.
		/// </summary>
		private int index;

		protected override void _onShowWnd()
		{
			SetTexture();
		}

		protected override void _onHideWnd()
		{
        }

		protected override void _onReset()
		{
			
		}

		protected override void _onDiscard()
		{
			
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		private void OnClickLeft(GameObject _go)
		{
			if(index == 0)
            {
				return;
            }
			index--;
			SetTexture();
		}

		private void OnClickRight(GameObject _go)
		{
			if(index == wnd.goTextureList.Count - 1)
            {
				return;
            }
			index++;
			SetTexture();
		}

		public void OpenWnd()
        {
			index = 0;
			showWnd();
        }

		private void SetTexture()
        {
			for(int i = 0; i< wnd.goTextureList.Count; i++)
            {
				// Only the page whose position equals index is enabled, so exactly one page is
				// visible.
				ALUGUICommon.setGameObjEnable(wnd.goTextureList[i],index == i);
			}

			// The arrows hide at the ends. With a single page, both are hidden.
			ALUGUICommon.setGameObjEnable(wnd.btnLeft,!(index == 0));
			ALUGUICommon.setGameObjEnable(wnd.btnRight,!(index == wnd.goTextureList.Count -1));
		}
    }


}
