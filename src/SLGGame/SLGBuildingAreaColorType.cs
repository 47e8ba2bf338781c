namespace SLGGame
{
	/// <summary>
	/// 建筑占地提示的颜色: 被占用, 可建造, 不可建造
	/// </summary>
	public enum SLGBuildingAreaColorType
	{
		BUILD_OCCUPY,
		CAN_BUILD,
		NOT_CAN_BUILD,
	}
}
