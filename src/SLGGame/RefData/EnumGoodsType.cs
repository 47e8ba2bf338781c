namespace SLGGame.RefData
{
	public enum EnumGoodsType : sbyte
	{
		Other ,// = 0
	}
}
