/*
 * Declares sbyte gift codes None through Pay, numbered 0 to 6.
 */
namespace SLGGame.RefData
{
	public enum EnumGiftType : sbyte
	{
		None ,// = 0
		FirstPay ,// = 1
		Activity ,// = 2
		Month ,// = 3
		WeekGift ,// = 4
		MonthGift ,// = 5
		Pay ,// = 6
	}
}
