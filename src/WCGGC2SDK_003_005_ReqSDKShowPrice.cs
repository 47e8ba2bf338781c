/*
 * Wraps one SDK goods id in a price-display request. makeData returns null for a null or empty id;
 * otherwise it returns an object that carries that id.
 */
using UnityEngine;


/// <summary>
///C#服务器问c#索要	SDK显示价格
/// </summary>
public class WCGGC2SDK_003_005_ReqSDKShowPrice
{
	/// <summary>
	/// SDK商品编号 
	/// </summary>
	private string _m_sSDKGoodsId;


	public WCGGC2SDK_003_005_ReqSDKShowPrice()
	{
	}

	public string sdkGoodsId { get { return _m_sSDKGoodsId; } }


	public static WCGGC2SDK_003_005_ReqSDKShowPrice makeData(string _sdkGoodsId)
	{
		if (string.IsNullOrEmpty(_sdkGoodsId))
		{
			return null;
		}

		return new WCGGC2SDK_003_005_ReqSDKShowPrice()
		{
			_m_sSDKGoodsId = _sdkGoodsId,
		};
	}
}
