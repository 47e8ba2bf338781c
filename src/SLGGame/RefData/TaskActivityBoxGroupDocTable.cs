/*
 * Parses the TaskActivityBoxGroupDoc FlatBuffers file into a static table that can be queried by
 * row Id or by row index. Register runs before the first scene load and adds an instance to
 * CLRefDataModule. Init's LoadData wraps the bytes, walks every row through the index accessor and
 * keys each row by its Id. All accessors check the root's buffer first, so before loading, Count
 * is 0 and lookups log an error and return FakeData's fallback.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
	public  class TaskActivityBoxGroupDocTable : IRefData
	{
		static public bool IsLoaded
		{
			get { return isLoaded;}
		}

		static public bool ContainsKey(int _key)
		{
			// A default root with no buffer means nothing has been loaded, so any key is absent.
			if(_m_RefData.ByteBuffer == null)
			{
				return false;
			}
			return _DataDic.ContainsKey(_key);
		}

		static public TaskActivityBoxGroupDoc TaskActivityBoxGroupDocsByKey(int _key)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				// The dictionary is the only Id index. A key that no row carries, or one whose
				// later duplicates were dropped at load time, resolves to the row that kept it or
				// to the fallback.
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
					_count = _m_RefData.TaskActivityBoxGroupDocsLength;
				}
				return _count;
			}
		}

		static public TaskActivityBoxGroupDoc TaskActivityBoxGroupDocs(int _index)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				// With 4 rows, indexes 0 to 3 read real rows, and index 4 logs an error and
				// returns the fallback.
				if(_index < _m_RefData.TaskActivityBoxGroupDocsLength)
				{
					TaskActivityBoxGroupDoc? data = _m_RefData.TaskActivityBoxGroupDocs(_index);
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
		/// Caches row 0. A null buffer on the cached default struct means nothing has been cached
		/// yet.
		/// With no rows loaded, it is an empty row whose fields read as 0.
		/// </summary>
		static private TaskActivityBoxGroupDoc FakeData()
		{
			if(_m_FakeData.ByteBuffer != null)
			{
				return _m_FakeData;
			}
			else
			{
				// Returning the empty row without caching it lets a load that happens later
				// replace the fallback with row 0.
				if (_m_RefData.ByteBuffer == null || _m_RefData.TaskActivityBoxGroupDocsLength == 0)
					return CLRefDataModule.EmptyRow<TaskActivityBoxGroupDoc>();
				var data = _m_RefData.TaskActivityBoxGroupDocs(0);
				_m_FakeData = data.Value;
				return data.Value;
			}
		}
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		static public void Register()
		{
			_m_instace = new TaskActivityBoxGroupDocTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		static private void LoadData()
		{
			// A null result skips the whole body, so the root, the dictionary and isLoaded keep
			// their prior values.
			byte[] databuf = CLRefDataModule.GetFlatBuffersData(dataFile);
			if(databuf != null)
			{
				
				ByteBuffer bb = new ByteBuffer(databuf);
				_m_RefData = TaskActivityBoxGroupDocRefData.GetRootAsTaskActivityBoxGroupDocRefData(bb);
				int   _dataIndex = 0;
				// Taken after assigning the root, so the loop covers every row of this buffer.
				int   _dataCount = Count;
				for(_dataIndex = 0; _dataIndex < _dataCount ; _dataIndex++)
				{
					TaskActivityBoxGroupDoc data = TaskActivityBoxGroupDocs(_dataIndex);
					// Later rows with an Id already seen are logged and skipped, not overwritten.
					// Running Init a second time would therefore find every Id present and keep
					// the first entries.
					if(_DataDic.ContainsKey(data.Id))
					{
						UnityEngine.Debug.LogFormat("{0} Key重复!",data.Id);
					}
					else
					{
						_DataDic.Add(data.Id,data);
					}
				}
				isLoaded = true;
			}
		}

		public void Init()
		{
			LoadData();
		}

		private static TaskActivityBoxGroupDocRefData _m_RefData;
		static private string dataFile = "TaskActivityBoxGroupDoc.bytes";
		static private Dictionary<int,TaskActivityBoxGroupDoc> _DataDic = new Dictionary<int,TaskActivityBoxGroupDoc>();
		static private TaskActivityBoxGroupDoc _m_FakeData;
		static private bool isLoaded = false;
		static private TaskActivityBoxGroupDocTable _m_instace = null;
	}

}
