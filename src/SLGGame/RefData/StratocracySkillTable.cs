/*
 * Loads one FlatBuffers binary of StratocracySkill rows and serves them through static members,
 * either by Id or by position. Register runs before the first scene loads and hands an instance to
 * CLRefDataModule. Init then parses the buffer and fills an Id dictionary. A lookup that misses
 * logs an error and returns a fallback row rather than throwing, so callers always get a struct
 * back.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
	public  class StratocracySkillTable : IRefData
	{
		static public bool IsLoaded
		{
			get { return isLoaded;}
		}

		static public bool ContainsKey(int _key)
		{
			// Until a load succeeds, the root has no buffer, so every key reports as absent.
			if(_m_RefData.ByteBuffer == null)
			{
				return false;
			}
			return _DataDic.ContainsKey(_key);
		}

		static public StratocracySkill StratocracySkillsByKey(int _key)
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
					_count = _m_RefData.StratocracySkillsLength;
				}
				return _count;
			}
		}

		static public StratocracySkill StratocracySkills(int _index)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				// An index at or past the length, such as 3 when there are 3 rows, logs an error
				// and returns the fallback row.
				if(_index < _m_RefData.StratocracySkillsLength)
				{
					StratocracySkill? data = _m_RefData.StratocracySkills(_index);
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
		/// Fallback for failed lookups: row 0, cached after first use, or an empty row when nothing
		/// is loaded. The empty row is not cached, so a later load still switches the fallback to
		/// row 0.
		/// </summary>
		static private StratocracySkill FakeData()
		{
			if(_m_FakeData.ByteBuffer != null)
			{
				return _m_FakeData;
			}
			else
			{
				if (_m_RefData.ByteBuffer == null || _m_RefData.StratocracySkillsLength == 0)
					return CLRefDataModule.EmptyRow<StratocracySkill>();
				var data = _m_RefData.StratocracySkills(0);
				_m_FakeData = data.Value;
				return data.Value;
			}
		}
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		static public void Register()
		{
			_m_instace = new StratocracySkillTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		static private void LoadData()
		{
			byte[] databuf = CLRefDataModule.GetFlatBuffersData(dataFile);
			if(databuf != null)
			{
				
				ByteBuffer bb = new ByteBuffer(databuf);
				_m_RefData = StratocracySkillRefData.GetRootAsStratocracySkillRefData(bb);
				int   _dataIndex = 0;
				// Count is read after the root is assigned, so it gives the row count of the new
				// buffer.
				int   _dataCount = Count;
				for(_dataIndex = 0; _dataIndex < _dataCount ; _dataIndex++)
				{
					StratocracySkill data = StratocracySkills(_dataIndex);
					// For duplicate Ids the earliest row wins. With Ids 5, 7, 5, the dictionary
					// holds rows 0 and 1, and row 2 is only logged.
					if(_DataDic.ContainsKey(data.Id))
					{
						UnityEngine.Debug.LogFormat("{0} Key重复!",data.Id);
					}
					else
					{
						_DataDic.Add(data.Id,data);
					}
				}
				// Stays false when the file yields no bytes, which leaves every lookup on the
				// fallback path.
				isLoaded = true;
			}
		}

		public void Init()
		{
			LoadData();
		}

		private static StratocracySkillRefData _m_RefData;
		static private string dataFile = "StratocracySkill.bytes";
		static private Dictionary<int,StratocracySkill> _DataDic = new Dictionary<int,StratocracySkill>();
		static private StratocracySkill _m_FakeData;
		static private bool isLoaded = false;
		static private StratocracySkillTable _m_instace = null;
	}

}
