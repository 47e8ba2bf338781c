/*
 * Barracks kinds stored as sbyte: None 0, Barracks 1, MagicBarracks 2.
 */
namespace SLGGame.RefData
{
	public enum EnumBarracksType : sbyte
	{
		None ,// = 0
		Barracks ,// = 1
		MagicBarracks ,// = 2
	}
}
