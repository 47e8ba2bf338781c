/*
 * Builds one AI definition from an XML string. read creates the object with the given id. The
 * first callback passed to XMLCommonFunc.readXML sends "ai_n", "ai_t" and "init_trigger" elements
 * to the node, timer and trigger readers, matching the names while ignoring case, and appends each
 * result to its own list. The second callback ignores every name/value pair.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class MainAIRef
{
    private long _m_lAiId;
    /// <summary>
    /// Each list stays null until its first matching element is read.
    /// </summary>
    private List<WCGAITriggerInfo> _m_lAIInitTriggerList;
    private List<WCGAINodeRef> _m_lAINodeList;
    private List<WCGAITimerRef> _m_lAITimerList;

    public MainAIRef(long _aiId)
    {
        _m_lAiId = _aiId;
    }

    public long AiId
    {
        get { return _m_lAiId; }
    }

    /// <summary>
    /// This is null, not empty, when no ai_n element produced a node.
    /// </summary>
    public List<WCGAINodeRef> AINodeList
    {
        get { return _m_lAINodeList; }
    }

    public static MainAIRef read(string _xmlStr, long _aiId)
    {
        MainAIRef obj = new MainAIRef(_aiId);
        XMLCommonFunc.readXML<MainAIRef>(_xmlStr, obj,
            (MainAIRef _obj, XmlNode _node, string _name) =>
            {
                if (_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
                {
                    WCGAINodeRef nodeRef = WCGAINodeRef.read(_node, obj);
                    // Null node results are dropped, while timer and trigger results are appended
                    // as returned.
                    if (nodeRef != null)
                    {
                        if (_obj._m_lAINodeList == null)
                            _obj._m_lAINodeList = new List<WCGAINodeRef>();
                        _obj._m_lAINodeList.Add(nodeRef);
                    }
                    return true;
                }
                if (_name.Equals("ai_t", StringComparison.OrdinalIgnoreCase))
                {
                    WCGAITimerRef timerRef = WCGAITimerRef.read(_node, obj);
                    if (_obj._m_lAITimerList == null)
                        _obj._m_lAITimerList = new List<WCGAITimerRef>();
                    _obj._m_lAITimerList.Add(timerRef);
                    return true;
                }
                if (_name.Equals("init_trigger", StringComparison.OrdinalIgnoreCase))
                {
                    if (_obj._m_lAIInitTriggerList == null)
                        _obj._m_lAIInitTriggerList = new List<WCGAITriggerInfo>();
                    _obj._m_lAIInitTriggerList.Add(WCGAITriggerInfo.readTriggerInfo(_node, obj));
                    return true;
                }
                // False reports the element as unhandled by this callback.
                return false;
            },
            (MainAIRef _obj, string _name, string _value) => { });
        return obj;
    }
}
