/*
 * Altar kinds stored as sbyte; an unset field reads as None, value 0.
 */
namespace SLGGame.RefData
{
	public enum EnumAltarType : sbyte
	{
		None ,// = 0
		Normal ,// = 1
		Senior ,// = 2
		Activity ,// = 3
		PayLater ,// = 4
	}
}
