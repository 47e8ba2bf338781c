namespace SLGGame.RefData
{
	public enum EnumMapObjectElement : sbyte
	{
		None ,// = 0
		City ,// = 1
	}
}
