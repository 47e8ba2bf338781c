/*
 * Gates two levels of login event reporting behind flags on one process-wide instance, which is
 * created eagerly with main logging on and detail logging off. Both add methods send the event,
 * with the account UID as a string, through the same processAD call, so the flags only decide
 * whether that call is made.
 */
using SLGGame;

public class LANRARIALoginLogPointMgr{
	private static LANRARIALoginLogPointMgr _g_instance = new LANRARIALoginLogPointMgr();
	public static LANRARIALoginLogPointMgr instance
	{
		get
		{
			if(_g_instance == null)
				_g_instance = new LANRARIALoginLogPointMgr();
			return _g_instance;
		}
	}

	private bool _m_bNeedMainLog;
	private bool _m_bNeedDetailLog;

	protected LANRARIALoginLogPointMgr()
	{
		_m_bNeedMainLog = true;
		_m_bNeedDetailLog = false;
	}


	public void setNeedMainLog(bool _needMainLog)
	{
		_m_bNeedMainLog = _needMainLog;
	}
	
	public void setNeedDetailLog(bool _needDetailLog)
	{
		_m_bNeedDetailLog = _needDetailLog;
	}
	
	public void addMainLog(BRIDAVEXMivitoPHPEventIndex _logPoint)
	{
		// Turning detail logging on also lets main events through, even when main logging is off.
		if(!_m_bNeedMainLog && !_m_bNeedDetailLog)
			return;
		LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(SLGGame.Singleton<WCGAccountMgr>.instance.UID.ToString(),_logPoint,string.Empty,true,false);
	}

	public void addDetailLog(BRIDAVEXMivitoPHPEventIndex _logPoint)
	{
		if(!_m_bNeedDetailLog)
			return;
		LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(SLGGame.Singleton<WCGAccountMgr>.instance.UID.ToString(),_logPoint,string.Empty,true,false);
	}
}
