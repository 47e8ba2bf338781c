using System;
using System.Collections.Generic;
using System.IO;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    /// <summary>
    /// Ref data module. Every table registers itself here at startup (AddRefData); LoadRefData
    /// reads the tables' FlatBuffers files (*.bytes) from the refdata folder of the streaming
    /// assets, and Init hands each registered table its Init, after which Inited is true.
    /// </summary>
    public static class CLRefDataModule
    {
        /// <summary>
        /// Folder of the table files, under Application.streamingAssetsPath.
        /// </summary>
        public const string RefDataFolder = "refdata";

        static List<IRefData> _m_RefDataList = new List<IRefData>();
        static Dictionary<string, byte[]> _m_DataDic = new Dictionary<string, byte[]>();
        static bool _m_Inited = false;

        public static bool Inited { get { return _m_Inited; } }

        public static void AddRefData(IRefData _refData)
        {
            if (_refData != null && !_m_RefDataList.Contains(_refData))
                _m_RefDataList.Add(_refData);
        }

        /// <summary>
        /// Reads every file of the refdata folder, then calls _onLoaded.
        /// </summary>
        public static void LoadRefData(Action _onLoaded)
        {
            string _t_dir = Path.Combine(Application.streamingAssetsPath, RefDataFolder);
            if (Directory.Exists(_t_dir))
            {
                foreach (string _t_file in Directory.GetFiles(_t_dir, "*.bytes"))
                    _m_DataDic[Path.GetFileName(_t_file)] = File.ReadAllBytes(_t_file);
            }
            else
            {
                Debug.LogErrorFormat("refdata folder {0} not found", _t_dir);
            }

            _onLoaded?.Invoke();
        }

        /// <summary>
        /// Lets every registered table read its rows, then sets Inited and calls _onInited.
        /// </summary>
        public static void Init(Action _onInited)
        {
            for (int i = 0; i < _m_RefDataList.Count; i++)
                _m_RefDataList[i].Init();

            _m_Inited = true;
            _onInited?.Invoke();
        }

        /// <summary>
        /// The bytes of one table file, such as "Item.bytes"; null when the file is not there.
        /// </summary>
        public static byte[] GetFlatBuffersData(string _file)
        {
            byte[] _t_data;
            if (_m_DataDic.TryGetValue(_file, out _t_data))
                return _t_data;

            Debug.LogWarningFormat("refdata {0} not found", _file);
            return null;
        }

        /// <summary>
        /// A row of no fields, each of which reads as its default (0, false, null): the fallback of a
        /// table that has no row 0, its file not loaded or holding no rows.
        /// </summary>
        public static T EmptyRow<T>() where T : struct, IFlatbufferObject
        {
            FlatBufferBuilder _t_builder = new FlatBufferBuilder(16);
            _t_builder.StartTable(0);
            _t_builder.Finish(_t_builder.EndTable());
            ByteBuffer _t_bb = _t_builder.DataBuffer;
            T _t_row = new T();
            _t_row.__init(_t_bb.GetInt(_t_bb.Position) + _t_bb.Position, _t_bb);
            return _t_row;
        }
    }
}
