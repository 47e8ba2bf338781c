/*
 * Wraps a URL in an open-URL request; makeData stores the string as given, with no check for null
 * or empty.
 */
using UnityEngine;
//C#服务器问c#索要	打开一个外部URL
public class WCGGC2SDK_005_001_ReqOpenUrl
{
	/// <summary>
	/// URL
	/// </summary>
	private string _m_sOpenUrl;


	public WCGGC2SDK_005_001_ReqOpenUrl()
	{
	}

	public string openUrl { get { return _m_sOpenUrl; } }


	public static WCGGC2SDK_005_001_ReqOpenUrl makeData(string _url)
	{
		return new WCGGC2SDK_005_001_ReqOpenUrl()
		{
			_m_sOpenUrl = _url,
		};
	}
}
