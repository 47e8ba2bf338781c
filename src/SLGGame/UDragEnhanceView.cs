/*
 * Forwards drag events on this object to an EnhanceScrollView supplied through SetScrollView. Each
 * drag frame passes the pointer delta, and the end of the drag notifies the view.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace SLGGame
{
	//---------------------------------------------------------------
	/// <summary>
	/// 通过实现EventTrigger，给子物体添加事件监听
	/// </summary>
	public class UDragEnhanceView : EventTrigger
	{
		private EnhanceScrollView enhanceScrollView;
		
		public void SetScrollView(EnhanceScrollView view)
		{
			enhanceScrollView = view;
		}
		
		public override void OnBeginDrag(PointerEventData eventData)
		{
			base.OnBeginDrag(eventData);
		}
		
		public override void OnDrag(PointerEventData eventData)
		{
			base.OnDrag(eventData);
			// Until SetScrollView has been called, drags only reach the base EventTrigger
			// handlers.
			if (enhanceScrollView != null)
			{
				enhanceScrollView.OnDragEnhanceViewMove(eventData.delta);
			}
		}
		
		public override void OnEndDrag(PointerEventData eventData)
		{
			base.OnEndDrag(eventData);
			if (enhanceScrollView != null)
			{
				enhanceScrollView.OnDragEnhanceViewEnd();
			}
		}
	}
}
