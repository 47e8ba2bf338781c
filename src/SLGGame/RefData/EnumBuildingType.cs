/*
 * Declares eighteen sbyte building codes from Castle at 0 to InsightEye at 17; with no None
 * member, a default value means Castle.
 */
namespace SLGGame.RefData
{
	public enum EnumBuildingType : sbyte
	{
		Castle ,// = 0
		CityWall ,// = 1
		Institute ,// = 2
		MagicBarracks ,// = 3
		Barracks ,// = 4
		Hospital ,// = 5
		GoldMine ,// = 6
		Sawmill ,// = 7
		Quarry ,// = 8
		Smelt ,// = 9
		Farm ,// = 10
		Ordnance ,// = 11
		PetSchool ,// = 12
		Altar ,// = 13
		Market ,// = 14
		Froge ,// = 15
		Warehouse ,// = 16
		InsightEye ,// = 17
	}
}
