/*
 * Makes a hero card draggable within the team edit window. OnBeginDrag first asks the team looked
 * up by select whether it is free of marching; if not, it shows that team's status tip and the
 * rest of the gesture is ignored. Otherwise it shows the effect, brings the card to the front,
 * remembers its position and publishes heroID as the window's DragHeroID with DragRefresh cleared.
 * A GUITeamDropMeMono slot consumes that ID on drop and sets DragRefresh when it requests an
 * exchange; OnEndDrag then snaps the card back and hides it if DragRefresh is set.
 */
namespace SLGGame
{
	using UnityEngine;
	using UnityEngine.EventSystems;
	
	public class GUITeamDetailMoveMono : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
	{
	    /// <summary>
	    /// Cached in Awake; SetDraggedPosition moves this transform.
	    /// </summary>
	    private RectTransform rect;
	
	    private int heroID;
	
	    private int select;
	
	    //获取当前拖动的英雄是否可以拖动
	    private bool isResponse = false;
	
	    private Vector3 _oldPos;
	
	    public GameObject goEffect;
	    
	    private void Awake()
	    {
	        rect = this.gameObject.GetComponent<RectTransform>();
	    }
	
	    /// <summary>
	    /// Call before a drag starts; select is the team key passed to
	    /// BattleTeamMgr.GetBattleTeamInfo and heroID is what the drop target receives.
	    /// </summary>
	    public void InitInfo(int _heroID, int _select)
	    {
	        heroID = _heroID;
	        select = _select;
	    }
	
	    public void OnBeginDrag(PointerEventData eventData)
	    {
	        // Sent with no payload before the marching check, so it fires even when the drag is
	        // refused.
	        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, null);
	        BattleTeamInfo _testLoadOutTeam = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(select);
	        // Stored per gesture; OnDrag and OnEndDrag do nothing while it is false, so a refused
	        // card never moves.
	        isResponse = _testLoadOutTeam.IsMarchingFree();
	        if (!isResponse)
	        {
	            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
	                SLGLanguageSqlite.instance.GetLanguage(_testLoadOutTeam.GetMarchingStatusTip()));
	            return;
	        }
	        goEffect.SetActive(true);
	        // Moves the card to the end of its parent's children so it draws above its siblings
	        // while dragged.
	        this.transform.SetAsLastSibling();
	        _oldPos = this.transform.position;
	        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.DragHeroID = heroID;
	        // Cleared at each drag start; a drop that requests an exchange sets it to true before
	        // OnEndDrag runs, since Unity delivers the drop before the end-drag event.
	        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.DragRefresh = false;
	    }
	
	    public void OnEndDrag(PointerEventData eventData)
	    {
	        if (!isResponse)
	            return;
	        this.transform.position = _oldPos;
	        // Hidden when an exchange was requested (DragRefresh true), otherwise left visible at
	        // its original position.
	        this.transform.gameObject.SetActive(!SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.DragRefresh);
	        goEffect.SetActive(false);
	    }
	
	    public void OnDrag(PointerEventData eventData)
	    {
	        if (!isResponse)
	            return;
	        this.SetDraggedPosition(eventData);
	    }
	
	    private void SetDraggedPosition(PointerEventData eventData)
	    {
	        Vector3 globalMousePos;
	        // Projects the screen point onto the plane of rect using the press camera; when the
	        // projection fails the card keeps its last position.
	        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(this.rect, eventData.position, eventData.pressEventCamera,
	            out globalMousePos))
	        {
	            rect.position = globalMousePos;
	        }
	    }
	}
}
