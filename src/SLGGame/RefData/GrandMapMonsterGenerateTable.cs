/*
 * Loads monster-generation rows from a FlatBuffers bytes file and indexes each row by Id in a
 * static dictionary, so callers can look rows up by key or walk them by position. Register, run by
 * Unity before the first scene loads, hands an instance to CLRefDataModule, and Init performs the
 * load. Until a load succeeds, Count is 0, ContainsKey is false and row accessors return the
 * fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
public class GrandMapMonsterGenerateTable : IRefData
{
    private static string dataFile = "GrandMapMonsterGenerate.bytes";
	private static GrandMapMonsterGenerateRefData _m_RefData;
	
	private static GrandMapMonsterGenerate _m_FakeData;
	

	/// <summary>
	/// Keyed by row Id and filled only by LoadData. It holds just the first row for any repeated
	/// Id.
	/// </summary>
	private static Dictionary<int, GrandMapMonsterGenerate> _DataDic = new Dictionary<int, GrandMapMonsterGenerate>();

	private static bool isLoaded = false;
	public static bool IsLoaded{
		get{return isLoaded;}
	}
	
	
	
	private static GrandMapMonsterGenerateTable _m_instace;
	
	public static bool ContainsKey(int _key)
	{
        if (_m_RefData.ByteBuffer == null)
			return false;

		return _DataDic.ContainsKey(_key);
	}

	public static GrandMapMonsterGenerate GrandMapMonsterGeneratesByKey(int _key)
	{
        if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
			return _DataDic[_key];
		
        // A miss is logged as an error but does not throw: the caller gets the fallback row
        // instead.
        Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);

		return FakeData();
	}

	public static int Count
	{
		get
		{
			int count = 0;

			if (_m_RefData.ByteBuffer != null)
				count = _m_RefData.GrandMapMonsterGeneratesLength;

			return count;
		}
	}

	public static GrandMapMonsterGenerate GrandMapMonsterGenerates(int _index)
	{
        if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapMonsterGeneratesLength)
        {
            var item = _m_RefData.GrandMapMonsterGenerates(_index);

            if (item.HasValue)
                return item.Value;
        }

        Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);

        return FakeData();
	}

	/// <summary>
	/// Returns row 0 and caches it. On an empty or unloaded table it returns an empty row whose
	/// fields read as 0.
	/// </summary>
	private static GrandMapMonsterGenerate FakeData()
	{
		if(_m_FakeData.ByteBuffer != null)
			return _m_FakeData;
		
		if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapMonsterGeneratesLength == 0)
			return CLRefDataModule.EmptyRow<GrandMapMonsterGenerate>();
		var item = _m_RefData.GrandMapMonsterGenerates(0);
		_m_FakeData = item.Value;
		
		return _m_FakeData;
	}
	
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	public static void Register()
	{
		_m_instace = new GrandMapMonsterGenerateTable();
		CLRefDataModule.AddRefData(_m_instace);
	}
	private static void LoadData()
	{
		byte[] dataBuf = CLRefDataModule.GetFlatBuffersData(dataFile);
		
		if (dataBuf != null)
		{
			var byteBuffer = new ByteBuffer(dataBuf);
			// The root must be assigned before Count and GrandMapMonsterGenerates are used below,
			// because both treat a null buffer as an empty table.
			_m_RefData = GrandMapMonsterGenerateRefData.GetRootAsGrandMapMonsterGenerateRefData(byteBuffer);
			
			int	count = Count;

			for (int i = 0 ; i < count; i++)
			{
				var data = GrandMapMonsterGenerates(i);
				
				// The earlier row wins. If rows 0 and 3 both have Id 5, row 0 stays in the
				// dictionary and row 3 gets a plain log message.
				if(_DataDic.ContainsKey(data.Id))
					Debug.LogFormat("{0} Key重复!", data.Id);
				else
					_DataDic.Add(data.Id, data);
			}
			
			// This stays false when the data file yields no bytes, and the table then stays empty.
			isLoaded = true;
		}
	}
	
	
	public void Init()
	{
		LoadData();
	}
}

}
