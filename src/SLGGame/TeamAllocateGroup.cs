/*
 * Pairs two TeamAllocateItem entries built from up to two team heroes; a missing hero defaults to
 * null and yields an item with no current copy.
 */
namespace SLGGame
{
	using XLua;
	using static HeroModule;
	using RefData;
	using UnityEngine.EventSystems;
	using GarvaFen;
	using UnityEngine;


	public class TeamAllocateGroup
	{
		public TeamAllocateItem teamAllocateItem1;

		public TeamAllocateItem teamAllocateItem2;

		public TeamAllocateGroup(TeamHeroInfo _hero1 = null, TeamHeroInfo _hero2 = null)
		{
			teamAllocateItem1 = new TeamAllocateItem(_hero1);
			teamAllocateItem2 = new TeamAllocateItem(_hero2);
		}
	}
}
