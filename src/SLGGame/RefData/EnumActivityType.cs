/*
 * Activity kinds numbered 0 to 11 in an sbyte, and the values come only from declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumActivityType : sbyte
	{
		None ,// = 0
		Infernal ,// = 1
		Single ,// = 2
		Hunt ,// = 3
		Resource ,// = 4
		Visit ,// = 5
		PubTask ,// = 6
		Merit ,// = 7
		Altar ,// = 8
		FestivalExchange ,// = 9
		FestivalShop ,// = 10
		CityOccupy ,// = 11
	}
}
