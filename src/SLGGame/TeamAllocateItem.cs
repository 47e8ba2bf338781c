/*
 * Holds a hero slot's given TeamHeroInfo as OldHeroInfo and, when one is given, a newly
 * constructed TeamHeroInfo with the same four fields as CurHeroInfo.
 */
namespace SLGGame
{
	using XLua;
	using static HeroModule;
	using RefData;
	using UnityEngine.EventSystems;
	using GarvaFen;
	using UnityEngine;


	public class TeamAllocateItem
	{
		public TeamHeroInfo OldHeroInfo;

		public TeamHeroInfo CurHeroInfo;

		public TeamAllocateItem(TeamHeroInfo _info)
		{
			if (_info != null)
			{
				CurHeroInfo = new TeamHeroInfo(_info.HeroID, _info.ArmyType, _info.ArmyQuanity,_info.SoldierStrengthenLv);
			}

			OldHeroInfo = _info;
		}
	}
}
