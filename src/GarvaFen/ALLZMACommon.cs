/*
 * Extracts a 7zip archive through the lzma plugin, from either a file path or an in-memory byte
 * array, into the directory containing _outFile. A return value of 1 counts as success, and any
 * other value is logged and thrown as an Exception. Only the file-path overload retries after a
 * failure.
 */
using System;
using System.Threading;
using System.IO;
using SevenZip;
using UnityEngine;

namespace GarvaFen
{
    public class ALLZMACommon
    {

        /// <summary>
        /// decompress lzma by 7z mode
        /// </summary>
        /// <param name="_inFile"></param>
        /// <param name="_outFile"></param>
        public static void DecompressFileLZMA(string _inFile, string _outFile)
        {
            DecompressFileLZMA(_inFile, _outFile, null);
        }

        /// <summary>
        /// decompress lzma by 7z mode
        /// </summary>
        /// <param name="_inFile"></param>
        /// <param name="_outFile"></param>
        /// <param name="_progress"></param>
        public static void DecompressFileLZMA(string _inFile, string _outFile, ICodeProgress _progress)
        {
            // Only the directory part of _outFile is passed on as the extraction target.
            string outPath = Path.GetDirectoryName(_outFile);
            int _result = lzma.doDecompress7zip(_inFile, outPath, false, true, null, null);
            // Only a first result of −3 starts the retry loop, which then keeps retrying on either
            // −3 or −1. Any other first failure goes straight to the error below.
            if (_result == -3)
            {
                const int _tryTimes = 1;
                const int _waitMilliSecCount = 100;
                int _dealWithTimes = 1;
                // With _tryTimes at 1 the counter runs 1, 2, 3 below 4, so there are at most three
                // more attempts. They follow sleeps of 100, 200 and 300 ms, which blocks the
                // calling thread for up to 600 ms in total.
                while (((_result == -3) || (_result == -1))
                    && _dealWithTimes < _tryTimes + 3)
                {
                    Thread.Sleep(_waitMilliSecCount * _dealWithTimes);
                    _result = lzma.doDecompress7zip(_inFile, outPath, false, true, null, null);
                    ++_dealWithTimes;
                }
            }
            // A failure still present after the retries is logged and then thrown, so callers must
            // catch it.
            if (_result != 1)
            {
                string _decompressFileStr = string.Format("{0} 解压失败 错误号:{1}", _inFile, _result);
                UnityEngine.Debug.LogError(_decompressFileStr);
                throw new Exception(_decompressFileStr);
            }
        }

        /// <summary>
        /// decompress lzma by 7z mode
        /// </summary>
        /// <param name="_bytes"></param>
        /// <param name="_outFile"></param>
        public static void DecompressFileLZMA(byte[] _bytes, string _outFile)
        {
            DecompressFileLZMA(_bytes, _outFile, null);
        }

        public static void DecompressFileLZMA(byte[] _bytes, string _outFile, ICodeProgress _progress)
        {
            string _outPath = Path.GetDirectoryName(_outFile);
            string _fileName = Path.GetFileName(_outFile);
            int _result = 0;
            // Passes null for the file path and the bytes as the last argument. Unlike the path
            // overload, a failure here is never retried.
            _result = lzma.doDecompress7zip(null, _outPath, false, true, null, _bytes);
            if (_result != 1)
            {
                string _decompressFileStr = string.Format("{0} 解压失败 错误号:{1}", _fileName, _result);
                UnityEngine.Debug.LogErrorFormat(_decompressFileStr);
                throw new Exception(_decompressFileStr);
            }
        }
    }
}
