/*
 * Loads the PlayerBuff.bytes FlatBuffers table and gives access to its rows by Id or by index.
 * Unity calls Register before the first scene, which adds an instance to CLRefDataModule. Init
 * then calls LoadData, which sets the shared static root and builds the Id dictionary from it.
 * Both lookups first check whether the root has a buffer. Any miss is logged as an error and
 * answered with the FakeData placeholder instead of an exception.
 */
using Google.FlatBuffers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace SLGGame.RefData
{
    public class PlayerBuffTable : IRefData
    {
        /// <summary>
        /// Stays a default struct with a null ByteBuffer until the bytes are parsed; that null is
        /// what marks the table as unloaded.
        /// </summary>
        static PlayerBuffRefData _m_RefData;
        static PlayerBuff _m_FakeData;
        static string dataFile = "PlayerBuff.bytes";
        static bool isLoaded = false;

        /// <summary>
        /// Id-to-row index built once in LoadData; duplicate Ids keep their first row.
        /// </summary>
        static Dictionary<int, PlayerBuff> _DataDic = new Dictionary<int, PlayerBuff>();

        static PlayerBuffTable _m_instace;
        public PlayerBuffTable() 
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
            // Before loading this answers false without consulting the dictionary.
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
        /// 通过key查询
        /// </summary>
        /// <param name="_key">key</param>
        static public PlayerBuff PlayerBuffsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }

            // Unknown keys and calls made before loading both end here and receive the placeholder
            // row.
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
                    // Taken from the buffer, not the dictionary, so rows sharing an Id are all
                    // counted: Ids 3, 3, 8 give Count 3 but two dictionary entries.
                    _count = _m_RefData.PlayerBuffsLength;
                }
                return _count;
            }
        }

        /// <summary>
        /// 通过下标访问
        /// </summary>
        static public PlayerBuff PlayerBuffs(int _index)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_index < _m_RefData.PlayerBuffsLength)
                {
                    // If the generated accessor yields null, control drops to the error log and
                    // placeholder.
                    PlayerBuff? _data = _m_RefData.PlayerBuffs(_index);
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
        /// Placeholder is row 0 of the table, cached in _m_FakeData after the first call so later
        /// misses return that same row.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        static PlayerBuff FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;

            // Row 0 is read below only when a buffer exists and holds at least one row.
            if (_m_RefData.ByteBuffer == null || _m_RefData.PlayerBuffsLength == 0)
                return CLRefDataModule.EmptyRow<PlayerBuff>();
            PlayerBuff? _data = _m_RefData.PlayerBuffs(0);
            _m_FakeData = _data.Value;
            return _data.Value;
        }

        /// <summary>
        /// 注册数据
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static public void Register()
        {
            // Runs before any scene loads, so the table is already registered when scenes start.
            _m_instace = new PlayerBuffTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        static void LoadData()
        {
            // When no bytes come back, nothing is set: isLoaded stays false and the root keeps its
            // null buffer.
            byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (_data != null)
            {
                ByteBuffer _bb = new ByteBuffer(_data);
                _m_RefData = PlayerBuffRefData.GetRootAsPlayerBuffRefData(_bb);

                // Count is evaluated after the new root is assigned, so the loop walks the rows of
                // this buffer.
                var _count = Count;
                for (var i = 0; i < _count; i++)
                {
                    PlayerBuff _oneData = PlayerBuffs(i);

                    // A later row with an existing Id is logged and skipped, so the first one
                    // keeps the key.
                    if (_DataDic.ContainsKey(_oneData.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", _oneData.Id);
                        continue;
                    }
                    _DataDic.Add(_oneData.Id, _oneData);
                }

                // Only reached after every row has been indexed.
                isLoaded = true;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void Init()
        {
            // Calling it again parses the file afresh, but all Ids already exist, so the
            // dictionary keeps the rows from the first load.
            LoadData();
        }
    }
}
