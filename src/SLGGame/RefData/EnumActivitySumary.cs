/*
 * Activity summary kinds stored as sbyte, with None as the zero default.
 */
namespace SLGGame.RefData
{
	public enum EnumActivitySumary : sbyte
	{
		None ,// = 0
		Point ,// = 1
		Task ,// = 2
		Exchange ,// = 3
		Shop ,// = 4
	}
}
