/*
 * Pairs a permission name with a callback id in a permission request. makeData takes the
 * permission first and the id second, and stores both unchanged with no check on either.
 */
using UnityEngine;
//C#服务器问c#索要	获取权限CGC2SDK_005_003_ReqPermessions
public class WCGGC2SDK_005_003_ReqPermessions
{
	/// <summary>
	/// 回调的 ID
	/// </summary>
	private int _m_iCallbackId;
	/// <summary>
	/// 调用的权限，自定义的一个字符串，
	/// 格式为:android.permission.READ_EXTERNAL_STORAGE
	/// 必填
	/// </summary>
	private string _m_sPermession;



	public WCGGC2SDK_005_003_ReqPermessions()
	{
	}

	public int callbackId { get { return _m_iCallbackId; } }
	public string permession { get { return _m_sPermession; } }

	public static WCGGC2SDK_005_003_ReqPermessions makeData(string _permession, int _callbackId)
	{
		return new WCGGC2SDK_005_003_ReqPermessions()
		{
			_m_iCallbackId = _callbackId,
			_m_sPermession = _permession,
		};
	}
}
