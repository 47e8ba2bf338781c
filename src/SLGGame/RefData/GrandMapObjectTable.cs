/*
 * Reads the grand map object table from a FlatBuffers bytes file and builds an Id-to-row
 * dictionary over it, offering lookup by Id, lookup by index and a row count. Registration with
 * CLRefDataModule happens before the first scene loads, and Init performs the load. Before a
 * successful load, Count is 0, ContainsKey is false and row lookups return the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
public class GrandMapObjectTable : IRefData
{
    private static string dataFile = "GrandMapObject.bytes";
    private static GrandMapObjectRefData _m_RefData;
	
	private static GrandMapObject _m_FakeData;
	

	/// <summary>
	/// Maps row Id to row. Only LoadData writes to it.
	/// </summary>
	private static Dictionary<int, GrandMapObject> _DataDic = new Dictionary<int, GrandMapObject>();

	private static bool isLoaded = false;
	public static bool IsLoaded{
		get{return isLoaded;}
	}
	
	
	
	private static GrandMapObjectTable _m_instace;
	
	public static bool ContainsKey(int _key)
	{
        if (_m_RefData.ByteBuffer == null)
			return false;

		return _DataDic.ContainsKey(_key);
	}

	public static GrandMapObject GrandMapObjectsByKey(int _key)
	{
        if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
			return _DataDic[_key];
		
        // Misses do not throw: after the error log, the caller receives row 0, or an empty row if
        // the table has none.
        Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);

		return FakeData();
	}

	public static int Count
	{
		get
		{
			int count = 0;

			if (_m_RefData.ByteBuffer != null)
				count = _m_RefData.GrandMapObjectsLength;

			return count;
		}
	}

	public static GrandMapObject GrandMapObjects(int _index)
	{
        if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapObjectsLength)
        {
            var item = _m_RefData.GrandMapObjects(_index);

            if (item.HasValue)
                return item.Value;
        }

        Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);

        return FakeData();
	}

	/// <summary>
	/// Fallback row for misses is row 0, cached after first use. An empty or unloaded table gives
	/// an empty row whose fields read as 0.
	/// </summary>
	private static GrandMapObject FakeData()
	{
		if(_m_FakeData.ByteBuffer != null)
			return _m_FakeData;
		
		if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapObjectsLength == 0)
			return CLRefDataModule.EmptyRow<GrandMapObject>();
		var item = _m_RefData.GrandMapObjects(0);
		_m_FakeData = item.Value;
		
		return _m_FakeData;
	}
	
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	public static void Register()
	{
		_m_instace = new GrandMapObjectTable();
		CLRefDataModule.AddRefData(_m_instace);
	}
	private static void LoadData()
	{
		byte[] dataBuf = CLRefDataModule.GetFlatBuffersData(dataFile);
		
		if (dataBuf != null)
		{
			var byteBuffer = new ByteBuffer(dataBuf);
			// This is assigned before Count is read, because Count and GrandMapObjects both check
			// this root's buffer.
			_m_RefData = GrandMapObjectRefData.GetRootAsGrandMapObjectRefData(byteBuffer);
			
			int	count = Count;

			for (int i = 0 ; i < count; i++)
			{
				var data = GrandMapObjects(i);
				
				// A repeated Id keeps the first row seen and logs the later one at plain log
				// level, not as an error.
				if(_DataDic.ContainsKey(data.Id))
					Debug.LogFormat("{0} Key重复!", data.Id);
				else
					_DataDic.Add(data.Id, data);
			}
			
			// This is reached only when bytes were found. A missing file leaves the table unloaded
			// and empty.
			isLoaded = true;
		}
	}
	
	
	public void Init()
	{
		LoadData();
	}
}

}
