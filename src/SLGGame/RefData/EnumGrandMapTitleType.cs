namespace SLGGame.RefData
{
	public enum EnumGrandMapTitleType : sbyte
	{
		Personal ,// = 0
	}
}
