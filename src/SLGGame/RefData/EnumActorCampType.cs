/*
 * Actor camps stored as sbyte values; None is 0 and the default.
 */
namespace SLGGame.RefData
{
	public enum EnumActorCampType : sbyte
	{
		None ,// = 0
		Myth ,// = 1
		Fantasy ,// = 2
		History ,// = 3
	}
}
