using UnityEngine;


/// <summary>
///C#服务器问c#索要	判断是否使用sdk服务器自带的充值界面
/// </summary>
public class WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd
{

	/// <summary>
	/// This carries no fields, so the type alone names the request.
	/// </summary>
	public WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd()
	{
	}
}
