/*
 * Loads SkillActiveEffect.bytes once into static state and serves SkillActiveEffect rows by Id or
 * by index. Register runs before the first scene loads and gives CLRefDataModule an instance whose
 * Init loads the data. LoadData fills a dictionary keyed by Id, which ContainsKey and
 * SkillActiveEffectsByKey read. A miss in SkillActiveEffectsByKey or SkillActiveEffects logs an
 * error and returns a fallback row rather than throwing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SLGGame.RefData
{
	public class SkillActiveEffectTable : IRefData
	{
		public SkillActiveEffectTable()
		{

		}

		private static string dataFile = "SkillActiveEffect.bytes";

		private static SkillActiveEffectRefData _m_RefData;

		private static SkillActiveEffect _m_FakeData;

		static bool isLoaded = false;

		public static bool IsLoaded
		{
			get { return isLoaded; }
		}

		public static bool ContainsKey(int _key)
		{
			// The default root has a null ByteBuffer, so before loading every key is reported
			// absent.
			if(_m_RefData.ByteBuffer == null)
			{
				return false;
			}

			return _DataDic.ContainsKey(_key);
		}

		private static Dictionary<int,SkillActiveEffect> _DataDic = new Dictionary<int,SkillActiveEffect>();
		public static SkillActiveEffect SkillActiveEffectsByKey(int _key)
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
					_count = _m_RefData.SkillActiveEffectsLength;
				}
				return _count;
			}
		}

		public static SkillActiveEffect SkillActiveEffects(int _index)
		{
			if(_m_RefData.ByteBuffer != null)
			{
				// An index at or past Count falls through to the error log and the fallback.
				if(_index < _m_RefData.SkillActiveEffectsLength)
				{
					var data = _m_RefData.SkillActiveEffects(_index);
					if(data != null)
						return (SkillActiveEffect)data;
				}
			}

			Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
			return FakeData();
		}

		/// <summary>
		/// The fallback is row 0, read once and cached.
		/// With no rows loaded, it is an empty row whose fields read as 0.
		/// </summary>
		static SkillActiveEffect FakeData()
		{
			if(_m_FakeData.ByteBuffer == null)
			{
				// An unloaded or empty table gets the empty row, and that result is not cached, so
				// a later load can still fill the cache with row 0.
				if (_m_RefData.ByteBuffer == null || _m_RefData.SkillActiveEffectsLength == 0)
					return CLRefDataModule.EmptyRow<SkillActiveEffect>();
				var data = _m_RefData.SkillActiveEffects(0);
				_m_FakeData = (SkillActiveEffect)data;
				return _m_FakeData;
			}

			return _m_FakeData;
		}

		[RuntimeInitializeOnLoadMethod (RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
			_m_instace = new SkillActiveEffectTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		private static SkillActiveEffectTable _m_instace;

		static void LoadData()
		{
			var _data = CLRefDataModule.GetFlatBuffersData(dataFile);
			if (_data != null)
			{
				var _bb = new Google.FlatBuffers.ByteBuffer(_data);
				_m_RefData = SkillActiveEffectRefData.GetRootAsSkillActiveEffectRefData(_bb);

				var _length = Count;
				for(var i = 0; i < _length; ++i)
				{
					var _obj = SkillActiveEffects(i);

					// A duplicate Id keeps the first row and only logs a message.
					if (_DataDic.ContainsKey(_obj.Id))
					{
						Debug.LogFormat("{0} Key重复!", _obj.Id);
					}
					else
					{
						_DataDic.Add(_obj.Id, _obj);
					}
				}

				isLoaded = true;
			}
		}

		public void Init()
		{
			LoadData();
		}
	}
}
