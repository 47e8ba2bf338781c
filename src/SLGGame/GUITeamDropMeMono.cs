/*
 * Drop target for one hero position of a team. OnDrop reads the dragged hero from the team edit
 * window's DragHeroID and rejects it with a tip if its attack type differs from the one
 * GeneralTable gives for this slot index. When the hero already sits in a different slot of the
 * same team, it requests an exchange and sets DragRefresh so the dragged card hides on end-drag.
 * InitInfo must set index and team first.
 */
namespace SLGGame
{
	using UnityEngine;
	using UnityEngine.EventSystems;
	using SLGGame.RefData;
	
	public class GUITeamDropMeMono : MonoBehaviour, IDropHandler
	{
	    private int index;
	
	    private int team;
	
	    private GUITeamDetailMoveMono gUITeamDetailMoveMono;
	
	    /// <summary>
	    /// The move mono is stored but not read anywhere in OnDrop.
	    /// </summary>
	    public void InitInfo(int _index, int _team, GUITeamDetailMoveMono _mono)
	    {
	        index = _index;
	        team = _team;
	        gUITeamDetailMoveMono = _mono;        
	    }
	
	    public void OnDrop(PointerEventData eventData)
	    {
	        int heroid = SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.DragHeroID;
	
	        // 0 is treated as no hero being dragged, and the drop is ignored.
	        if (heroid == 0)
	            return;
	
	        //判断兵种是否匹配
	        var generalTable = GeneralTable.Instance;
	        // The slot's required attack type comes from GeneralTable by slot index, the hero's
	        // from ActorTable by hero id.
	        int heroattackType = generalTable.HeroAttackType(index);
	        var actor = ActorTable.ActorsByKey(heroid);
	        if ((int)actor.HeroAttackType != heroattackType)
	        {
	            // A type-1 slot shows ExchangeTips2, any other type ExchangeTips1; this path
	            // returns without clearing DragHeroID.
	            string tipinfo = heroattackType == 1 ? "ExchangeTips2" : "ExchangeTips1";
	            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(tipinfo));
	            return;
	        }
	        
	        BattleTeamInfo CurTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(team);
	        int heroSlot = CurTeamInfo.GetHeroIDIndex(heroid);
	        // -1 means the hero isn't in this team and an equal slot means it was dropped in
	        // place; neither requests anything. Example: hero in slot 2 dropped on slot 0 calls
	        // RequestTeamExchange(2, 0, team).
	        if (heroSlot != -1 && heroSlot != index)
	        {
	            Singleton<BattleTeamMgr>.instance.RequestTeamExchange(heroSlot, index, team);
	            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.DragRefresh = true;
	        }
	        // Cleared after every drop that passed the type check, whether or not an exchange was
	        // requested.
	        SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.DragHeroID = 0;
	    }
	}
}
