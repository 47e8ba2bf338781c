namespace SLGGame
{
	using XLua;
	using HeroModule;
	using RefData;
	using UnityEngine.EventSystems;
	using GarvaFen;
	using UnityEngine;


	public class TeamAllocateItem
	{
		public HeroModule.TeamHeroInfo OldHeroInfo;

		public HeroModule.TeamHeroInfo CurHeroInfo;

		/// <summary>
		/// CurHeroInfo is a fresh copy that can be edited while OldHeroInfo keeps the passed
		/// reference; on null both stay null.
		/// </summary>
		public TeamAllocateItem(HeroModule.TeamHeroInfo _info)
		{
			if (_info != null)
			{
				CurHeroInfo = new TeamHeroInfo(_info.HeroID, _info.ArmyType, _info.ArmyQuanity,_info.SoldierStrengthenLv);
			}

			OldHeroInfo = _info;
		}
	}
}
