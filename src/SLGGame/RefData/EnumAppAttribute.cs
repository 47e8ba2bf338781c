/*
 * Attribute kinds held as sbyte and numbered from None at 0.
 */
namespace SLGGame.RefData
{
	public enum EnumAppAttribute : sbyte
	{
		None ,// = 0
		Attack ,// = 1
		Weight ,// = 2
		Attribute ,// = 3
		AttackSpeed ,// = 4
	}
}
