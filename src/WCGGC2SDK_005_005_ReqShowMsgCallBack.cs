/*
 * Carries one event id for a message-box callback. makeData stores it unchanged, and the default
 * constructor leaves it at zero.
 */
using UnityEngine;
//C#服务器问c#索要 消息框回调
public class WCGGC2SDK_005_005_ReqShowMsgCallBack
{
	/// <summary>
	/// 事件的ID
	/// </summary>
	private int _m_iEventId;



	public WCGGC2SDK_005_005_ReqShowMsgCallBack()
	{
	}

	public int eventId { get { return _m_iEventId; } }


	public static WCGGC2SDK_005_005_ReqShowMsgCallBack makeData(int _eventId)
	{
		return new WCGGC2SDK_005_005_ReqShowMsgCallBack()
		{
			_m_iEventId = _eventId,
		};
	}
}
