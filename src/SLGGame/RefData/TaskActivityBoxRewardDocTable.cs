/*
 * Holds the TaskActivityBoxRewardDoc reference rows read from one FlatBuffers file, exposed as
 * static Id and index lookups. The Unity attribute on Register creates the instance and passes it
 * to CLRefDataModule before the first scene loads. Init loads the bytes through that module, sets
 * the root table, and copies each row into a dictionary keyed by Id. Misses on either lookup log
 * an error and fall back to row 0, or to an empty row while no data is loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
	public  class TaskActivityBoxRewardDocTable : IRefData
	{
		static public bool IsLoaded
		{
			get { return isLoaded;}
		}

		static public bool ContainsKey(int _key)
		{
			// The buffer check comes before the dictionary, so a table that has not been loaded
			// answers false.
			if(_m_RefData.ByteBuffer == null)
			{
				return false;
			}
			return _DataDic.ContainsKey(_key);
		}

		/// <summary>
		/// A missing key does not throw. It logs an error and yields FakeData, so callers cannot
		/// tell a miss from row 0 except through ContainsKey.
		/// </summary>
		static public TaskActivityBoxRewardDoc TaskActivityBoxRewardDocsByKey(int _key)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				if(_DataDic.ContainsKey(_key))
				{
					return _DataDic[_key];
				}
			}
			Debug.LogErrorFormat(" key = {0} 的数据不存在",_key);
			return FakeData();
		}

		static public int Count
		{
			get
			{
				int _count = 0;
				if(_m_RefData.ByteBuffer != null)
				{
					// 0 until a buffer is set, which also makes LoadData's loop empty if the root
					// has no data.
					_count = _m_RefData.TaskActivityBoxRewardDocsLength;
				}
				return _count;
			}
		}

		static public TaskActivityBoxRewardDoc TaskActivityBoxRewardDocs(int _index)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				// The bound comes from the live vector length. With 2 rows, index 2 goes to the
				// error log and the fallback.
				if(_index < _m_RefData.TaskActivityBoxRewardDocsLength)
				{
					TaskActivityBoxRewardDoc? data = _m_RefData.TaskActivityBoxRewardDocs(_index);
					if(data != null)
					{
						return data.Value;
					}
				}
			}
			Debug.LogErrorFormat(" 下标 = {0} 的数据不存在",_index);
			return	FakeData();
		}
		/// <summary>
		/// Row 0 is cached on first use. A default struct with a null buffer means the cache is
		/// unset.
		/// With no rows loaded, it is an empty row whose fields read as 0.
		/// </summary>
		static private TaskActivityBoxRewardDoc FakeData()
		{
			if(_m_FakeData.ByteBuffer != null)
			{
				return _m_FakeData;
			}
			else
			{
				// Either condition yields the shared empty row, and the cache stays unset so the
				// next call checks again.
				if (_m_RefData.ByteBuffer == null || _m_RefData.TaskActivityBoxRewardDocsLength == 0)
					return CLRefDataModule.EmptyRow<TaskActivityBoxRewardDoc>();
				var data = _m_RefData.TaskActivityBoxRewardDocs(0);
				_m_FakeData = data.Value;
				return data.Value;
			}
		}
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		static public void Register()
		{
			_m_instace = new TaskActivityBoxRewardDocTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		static private void LoadData()
		{
			byte[] databuf = CLRefDataModule.GetFlatBuffersData(dataFile);
			if(databuf != null)
			{
				
				// The root struct reads through this buffer, so later row reads depend on it
				// staying assigned.
				ByteBuffer bb = new ByteBuffer(databuf);
				_m_RefData = TaskActivityBoxRewardDocRefData.GetRootAsTaskActivityBoxRewardDocRefData(bb);
				int   _dataIndex = 0;
				int   _dataCount = Count;
				for(_dataIndex = 0; _dataIndex < _dataCount ; _dataIndex++)
				{
					TaskActivityBoxRewardDoc data = TaskActivityBoxRewardDocs(_dataIndex);
					// Duplicate Ids keep the first row seen. For rows with Ids 3, 3, 8, the second
					// 3 is logged and only two entries are stored.
					if(_DataDic.ContainsKey(data.Id))
					{
						UnityEngine.Debug.LogFormat("{0} Key重复!",data.Id);
					}
					else
					{
						_DataDic.Add(data.Id,data);
					}
				}
				// Set only on a non-null read, after the dictionary is filled.
				isLoaded = true;
			}
		}

		public void Init()
		{
			LoadData();
		}

		private static TaskActivityBoxRewardDocRefData _m_RefData;
		static private string dataFile = "TaskActivityBoxRewardDoc.bytes";
		static private Dictionary<int,TaskActivityBoxRewardDoc> _DataDic = new Dictionary<int,TaskActivityBoxRewardDoc>();
		static private TaskActivityBoxRewardDoc _m_FakeData;
		static private bool isLoaded = false;
		static private TaskActivityBoxRewardDocTable _m_instace = null;
	}

}
