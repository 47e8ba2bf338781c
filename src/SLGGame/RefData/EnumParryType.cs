/*
 * Declares sbyte codes NONE, PHYS, MAGIC and CHAOS, numbered 0 to 3.
 */
namespace SLGGame.RefData
{
	public enum EnumParryType : sbyte
	{
		NONE ,// = 0
		PHYS ,// = 1
		MAGIC ,// = 2
		CHAOS ,// = 3
	}
}
