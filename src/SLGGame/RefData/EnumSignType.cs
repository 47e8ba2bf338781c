/*
 * Declares sbyte codes None 0, Unique 1 and Loop 2.
 */
namespace SLGGame.RefData
{
	public enum EnumSignType : sbyte
	{
		None ,// = 0
		Unique ,// = 1
		Loop ,// = 2
	}
}
