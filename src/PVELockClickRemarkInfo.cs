/*
 * Keeps one saved flag for the PVE new-chapter lock click. The flag is stored as a single byte, 1
 * when set and 0 when clear, and each setter saves it right away through saveData.
 */
using UnityEngine;

public class PVELockClickRemarkInfo : _AWCGRemarkInfo
{
    bool _m_hasNew = false;
	public  PVELockClickRemarkInfo( ) : base(BRIDAVEXClientDataType.PVE_NEW_CHAPTER_LOCK_CLICK)
    {
        _m_hasNew = false;
    }

    public bool HasNew { get { return _m_hasNew; } }

    protected override byte[] _makeData( )
	{
        byte[] _data = new byte[1];
        if (_m_hasNew)
            _data[0] = 1;
        else
            _data[0] = 0;
        return _data;
	}

    protected override void _readData(byte[] _data)
    {
        if (_data == null)
            return;

        if (_data.Length < 1)
            return;

        // Any nonzero byte reads as set, while null or empty data leaves the flag false.
        _m_hasNew = _data[0] == 0 ? false : true;
    }

    public void SetHasNew()
    {
        _m_hasNew = true;
        saveData();
    }

    public void SetClickNew()
    {
        _m_hasNew = false;
        saveData();
    }
}
