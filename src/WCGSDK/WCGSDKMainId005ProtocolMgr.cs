/*
 * Reports the free bytes on the storage that holds a path: reqStorageSizeByPath asks
 * _getStorageSize for the available size, turns any exception into a false flag, and calls the
 * callback once, before returning.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// SDK通用主号(005)：设备存储容量
/// </summary>
public class WCGSDKMainId005ProtocolMgr
{
    public WCGSDKMainId005ProtocolMgr()
    {
    }

    /// <summary>
    /// 查询路径所在存储器的可用容量（字节），结果交给回调一次
    /// </summary>
    public void reqStorageSizeByPath(string _path, Action<bool, long> _callback)
    {
        long _size = 0;
        bool _suc = false;
        // Path.GetFullPath and DriveInfo can both throw for a null, empty or unusable path; the
        // catch still lets the callback run, with false and 0.
        try
        {
            _size = _getStorageSize(_path, BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_AVAILABLE);
            _suc = true;
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("获取存储器容量失败 path:{0} error:{1}", _path, e.Message);
        }
        if (_callback != null)
            _callback(_suc, _size);
    }

    /// <summary>
    /// 路径所在存储器的总容量或可用容量
    /// </summary>
    private long _getStorageSize(string _path, BRIDAVEXStorageSizeType _type)
    {
        DriveInfo _drive = new DriveInfo(Path.GetFullPath(_path));
        switch (_type)
        {
            // Internal and external kinds query the same drive, so only total versus available
            // changes the result; an unknown kind gives 0 without throwing.
            case BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_TOTAL:
            case BRIDAVEXStorageSizeType.STORAGE_SIZE_EXTERNAL_TOTAL:
                return _drive.TotalSize;
            case BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_AVAILABLE:
            case BRIDAVEXStorageSizeType.STORAGE_SIZE_EXTERNAL_AVAILABLE:
                return _drive.AvailableFreeSpace;
            default:
                return 0;
        }
    }
}
