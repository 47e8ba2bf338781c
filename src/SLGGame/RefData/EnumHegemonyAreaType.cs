/*
 * Declares sbyte codes None, Border, Rich, Gold and Dreamland as 0 to 4.
 */
namespace SLGGame.RefData
{
	public enum EnumHegemonyAreaType : sbyte
	{
		None ,// = 0
		Border ,// = 1
		Rich ,// = 2
		Gold ,// = 3
		Dreamland ,// = 4
	}
}
