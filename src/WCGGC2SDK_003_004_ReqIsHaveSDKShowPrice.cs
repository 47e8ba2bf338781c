using UnityEngine;


/// <summary>
///C#服务器问c#索要	是否有SDK显示价格接口
/// </summary>
public class WCGGC2SDK_003_004_ReqIsHaveSDKShowPrice
{

	/// <summary>
	/// This carries no fields, so the type alone names the request.
	/// </summary>
	public WCGGC2SDK_003_004_ReqIsHaveSDKShowPrice()
	{
	}
}
