/*
 * Keeps one static, process-wide index of the AudioHit rows read from AudioHit.bytes. Register
 * runs before the first scene loads and hands an instance to CLRefDataModule; Init then calls
 * LoadData, which parses the buffer and fills a dictionary keyed by Id. Lookups by key or index
 * read only this shared state, and on a miss they log an error and return a fallback row instead
 * of failing.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class AudioHitTable : IRefData
    {
 

        private static string dataFile = "AudioHit.bytes";

        static Dictionary<int, AudioHit> _DataDic = new Dictionary<int, AudioHit>();

        static AudioHitRefData _m_RefData;

        static AudioHit _m_FakeData;

        static bool isLoaded = false;

        public static bool IsLoaded
        {
            get
            {
                return isLoaded;
            }
        }

        public static bool ContainsKey(int _key)
        {
            // A default struct's buffer is null, so before a successful load every key reports
            // absent.
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key);
        }

        public static AudioHit AudioHitsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
                return _DataDic[_key];
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);

            // The returned fallback is row 0 or an empty row, not a row with this key, so callers
            // who must tell a miss apart should check ContainsKey first.
            return FakeData();
        }


        public static int Count
        {
            get
            {
                var _count = 0;
                if (_m_RefData.ByteBuffer != null)
                    _count = _m_RefData.AudioHitsLength;

                return _count;
            }
        }

        public static AudioHit AudioHits(int _index)
        {
            // An index at or past the vector length falls through to the fallback row.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AudioHitsLength)
            {
                var _data = _m_RefData.AudioHits(_index);
                if (_data != null)
                    return _data.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);

            return FakeData();
        }

        /// <summary>
        /// The first row is cached as the fallback on first use. Its non-null ByteBuffer marks the
        /// cache as filled.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static AudioHit FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (_m_RefData.ByteBuffer == null || _m_RefData.AudioHitsLength == 0)
                return CLRefDataModule.EmptyRow<AudioHit>();
            var _data = _m_RefData.AudioHits(0);
            _m_FakeData = _data.Value;
            return _data.Value;
        }
        static AudioHitTable _m_instace;

        public AudioHitTable()
        {
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new AudioHitTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            byte[] _buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves everything unloaded: isLoaded stays false and lookups return
            // fallbacks.
            if (_buffer != null)
            {
                var _bb = new ByteBuffer(_buffer);
                _m_RefData = AudioHitRefData.GetRootAsAudioHitRefData(_bb);
                for (int i = 0,_count = Count; i < _count ; ++i)
                {
                    var _data = AudioHits(i);
                    // On a duplicate Id the first row is kept. A second Init does not clear the
                    // dictionary, so every Id then counts as a duplicate and the earlier rows
                    // stay.
                    if (_DataDic.ContainsKey(_data.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", _data.Id);
                    }
                    else
                    {
                        _DataDic.Add(_data.Id, _data);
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
