/*
 * Loads the PlayerBuffDoc.bytes FlatBuffers table and serves its rows by Id or by position.
 * Register runs before the first scene loads and hands a new instance to CLRefDataModule. Init
 * then calls LoadData, which fetches the bytes, sets the static root _m_RefData and copies each
 * row into _DataDic keyed by Id. All state is static, so every lookup reads the same root and
 * dictionary. Until LoadData succeeds the root's ByteBuffer is null, which each accessor tests
 * first; misses log an error and return FakeData rather than throwing.
 */
using Google.FlatBuffers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace SLGGame.RefData
{
    public class PlayerBuffDocTable : IRefData
    {
        /// <summary>
        /// Default struct until LoadData succeeds; its null ByteBuffer is the "not loaded" test
        /// used by every accessor and by FakeData.
        /// </summary>
        static PlayerBuffDocRefData _m_RefData;
        static PlayerBuffDoc _m_FakeData;
        static string dataFile = "PlayerBuffDoc.bytes";
        static bool isLoaded = false;

        /// <summary>
        /// Filled only by LoadData; when Ids repeat, the first row read is the one kept.
        /// </summary>
        static Dictionary<int, PlayerBuffDoc> _DataDic = new Dictionary<int, PlayerBuffDoc>();

        static PlayerBuffDocTable _m_instace;
        public PlayerBuffDocTable() 
        {

        }

        /// <summary>
        /// 数据是否已加载
        /// </summary>
        static public bool IsLoaded
        {
            get { return isLoaded; }
        }

        /// <summary>
        /// 通过key查询
        /// </summary>
        /// <param name="_key">key</param>
        static public bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
        /// 通过key查询
        /// </summary>
        /// <param name="_key">key</param>
        static public PlayerBuffDoc PlayerBuffDocsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }

            // Reached both for an unknown key and before loading, so callers always get a row
            // back, never an exception.
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        /// <summary>
        /// 数据数量
        /// </summary>
        static public int Count
        {
            get
            {
                int _count = 0;
                if (_m_RefData.ByteBuffer != null)
                {
                    // The vector length counts every row, including rows whose Id repeats: rows
                    // with Ids 5, 7, 5 give Count 3 while _DataDic holds 2 entries.
                    _count = _m_RefData.PlayerBuffDocsLength;
                }
                return _count;
            }
        }

        /// <summary>
        /// 通过下标访问
        /// </summary>
        static public PlayerBuffDoc PlayerBuffDocs(int _index)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_index < _m_RefData.PlayerBuffDocsLength)
                {
                    // A null result from the generated accessor also falls through to the
                    // placeholder below.
                    PlayerBuffDoc? _data = _m_RefData.PlayerBuffDocs(_index);
                    if (_data != null)
                    {
                        return _data.Value;
                    }
                }
            }

            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// Any missing key or index returns row 0, cached in _m_FakeData after the first call.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        static PlayerBuffDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;

            // Guards the read of row 0 below, which needs a loaded buffer with at least one row.
            if (_m_RefData.ByteBuffer == null || _m_RefData.PlayerBuffDocsLength == 0)
                return CLRefDataModule.EmptyRow<PlayerBuffDoc>();

            PlayerBuffDoc? _data = _m_RefData.PlayerBuffDocs(0);
            _m_FakeData = _data.Value;
            return _data.Value;
        }

        /// <summary>
        /// 注册数据
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static public void Register()
        {
            // The attribute makes Unity call this before the first scene loads, so the table is
            // registered before scene code runs.
            _m_instace = new PlayerBuffDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        static void LoadData()
        {
            // A null result leaves everything unloaded: isLoaded stays false and each lookup logs
            // and returns the empty placeholder.
            byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (_data != null)
            {
                ByteBuffer _bb = new ByteBuffer(_data);
                _m_RefData = PlayerBuffDocRefData.GetRootAsPlayerBuffDocRefData(_bb);

                // Read after _m_RefData is assigned, so the count and the rows come from the new
                // buffer.
                var _count = Count;
                for (var i = 0; i < _count; i++)
                {
                    PlayerBuffDoc _oneData = PlayerBuffDocs(i);

                    // A repeated Id is only logged; the earlier row stays in the dictionary and
                    // loading continues.
                    if (_DataDic.ContainsKey(_oneData.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", _oneData.Id);
                        continue;
                    }
                    _DataDic.Add(_oneData.Id, _oneData);
                }

                // Set after the dictionary is filled, so IsLoaded being true means key lookups are
                // ready.
                isLoaded = true;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void Init()
        {
            // A second call reparses the bytes, but every Id is then already present, so _DataDic
            // keeps the rows from the first load.
            LoadData();
        }
    }
}
