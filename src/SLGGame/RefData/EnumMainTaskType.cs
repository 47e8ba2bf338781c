/*
 * Declares sbyte codes None 0 to Other 6 for main task kinds.
 */
namespace SLGGame.RefData
{
	public enum EnumMainTaskType : sbyte
	{
		None ,// = 0
		Build ,// = 1
		Military ,// = 2
		Research ,// = 3
		Challenge ,// = 4
		GrowUp ,// = 5
		Other ,// = 6
	}
}
