using UnityEngine;


/// <summary>
///C#服务器问c#索要	
/// 1.是否需要获取游戏服生成充值订单。海外做的，大陆这边不走这个功能。
/// </summary>
public class WCGGC2SDK_003_007_ReqIsGetGameOrderId
{

	/// <summary>
	/// This carries no fields, so the type alone names the request.
	/// </summary>
	public WCGGC2SDK_003_007_ReqIsGetGameOrderId()
	{
	}
}
