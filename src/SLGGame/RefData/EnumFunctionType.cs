/*
 * Declares thirty-one sbyte function codes, None at 0 through Castle at 30, numbered purely by
 * declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumFunctionType : sbyte
	{
		/// <summary>
		/// No member sets its own value, so inserting or moving one renumbers every member after it
		/// and leaves the trailing value notes stale.
		/// </summary>
		None ,// = 0
		Manual ,// = 1
		Ordnance ,// = 2
		PetSchool ,// = 3
		Altar ,// = 4
		Barracks ,// = 5
		MagicBarracks ,// = 6
		Hospital ,// = 7
		Froge ,// = 8
		Arena ,// = 9
		Guild ,// = 10
		Institute ,// = 11
		SpecialActivity ,// = 12
		RoadTodConquest ,// = 13
		ActivityInfernal ,// = 14
		ActivitySingle ,// = 15
		ActivityHunt ,// = 16
		ActivityResource ,// = 17
		ActivityVisit ,// = 18
		ActivityPubTask ,// = 19
		ActivityMerit ,// = 20
		ActivityAltar ,// = 21
		ActivityFestivalExchange ,// = 22
		ActivityFestivalShop ,// = 23
		BuildingShop ,// = 24
		Dungeon ,// = 25
		Hero ,// = 26
		GuideTask ,// = 27
		Backpack ,// = 28
		Team ,// = 29
		// TaskNewMgr.TaskJumpGo parses a building upgrade task's building type by name (the castle's main-line tasks)
		Castle ,// = 30
	}
}
