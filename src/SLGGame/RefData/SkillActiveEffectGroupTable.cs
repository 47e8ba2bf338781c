/*
 * Keeps a process-wide cache of SkillActiveEffectGroup rows loaded from
 * SkillActiveEffectGroup.bytes. Register runs before the first scene loads and hands an instance
 * to CLRefDataModule, and Init then loads the file, keeps its root and fills a dictionary keyed by
 * Id. Until that load succeeds, ByteBuffer on the default root is null, so lookups log an error
 * and return the fallback row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SLGGame.RefData
{
	public class SkillActiveEffectGroupTable : IRefData
	{
		public SkillActiveEffectGroupTable()
		{

		}

		private static string dataFile = "SkillActiveEffectGroup.bytes";

		private static SkillActiveEffectGroupRefData _m_RefData;

		private static SkillActiveEffectGroup _m_FakeData;

		static bool isLoaded = false;

		public static bool IsLoaded
		{
			get { return isLoaded; }
		}

		/// <summary>
		/// Lookups go through the dictionary rather than the flatbuffer's binary search, so rows
		/// need not be sorted. The fallback from SkillActiveEffectGroupsByKey can't be told apart
		/// from a real row, so check here first when that matters.
		/// </summary>
		public static bool ContainsKey(int _key)
		{
			if(_m_RefData.ByteBuffer == null)
			{
				return false;
			}

			return _DataDic.ContainsKey(_key);
		}

		private static Dictionary<int,SkillActiveEffectGroup> _DataDic = new Dictionary<int,SkillActiveEffectGroup>();
		public static SkillActiveEffectGroup SkillActiveEffectGroupsByKey(int _key)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				if(_DataDic.ContainsKey(_key))
					return _DataDic[_key];
			}

			Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
			return FakeData();
		}


		public static int Count
		{
			get
			{
				var _count = 0;
				if(_m_RefData.ByteBuffer != null)
				{
					_count = _m_RefData.SkillActiveEffectGroupsLength;
				}
				return _count;
			}
		}

		public static SkillActiveEffectGroup SkillActiveEffectGroups(int _index)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				// An index at or past Count logs an error and returns the fallback.
				if(_index < _m_RefData.SkillActiveEffectGroupsLength)
				{
					var data = _m_RefData.SkillActiveEffectGroups(_index);
					if(data != null)
						return (SkillActiveEffectGroup)data;
				}
			}

			Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
			return FakeData();
		}

		/// <summary>
		/// The fallback is the first row, fetched on first use and then reused.
		/// With no rows loaded, it is an empty row whose fields read as 0.
		/// </summary>
		static SkillActiveEffectGroup FakeData()
		{
			if(_m_FakeData.ByteBuffer == null && _m_RefData.ByteBuffer != null)
			{
				var data = _m_RefData.SkillActiveEffectGroups(0);
				_m_FakeData = (SkillActiveEffectGroup)data;
				return _m_FakeData;
			}

			return _m_FakeData.ByteBuffer != null ? _m_FakeData : CLRefDataModule.EmptyRow<SkillActiveEffectGroup>();
		}

		[RuntimeInitializeOnLoadMethod (RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
			_m_instace = new SkillActiveEffectGroupTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		private static SkillActiveEffectGroupTable _m_instace;

		static void LoadData()
		{
			var _data = CLRefDataModule.GetFlatBuffersData(dataFile);
			if (_data != null)
			{
				var _bb = new Google.FlatBuffers.ByteBuffer(_data);
				_m_RefData = SkillActiveEffectGroupRefData.GetRootAsSkillActiveEffectGroupRefData(_bb);

				var _length = Count;
				// A row whose Id is already present is logged and skipped, so the first row with a
				// given Id wins.
				for(var i = 0; i < _length; ++i)
				{
					var _obj = SkillActiveEffectGroups(i);

					if (_DataDic.ContainsKey(_obj.Id))
					{
						Debug.LogFormat("{0} Key重复!", _obj.Id);
					}
					else
					{
						_DataDic.Add(_obj.Id, _obj);
					}
				}

				// isLoaded stays false if the module returns no data, and the table then behaves
				// as empty.
				isLoaded = true;
			}
		}

		public void Init()
		{
			LoadData();
		}
	}
}
