/*
 * Writes a download's body straight to a file opened for appending. Bytes already in the file
 * count as downloaded, which lets the dealer resume with a Range request. ContentLength adds the
 * length the server reports for this response to those existing bytes, giving the whole file size.
 * Done becomes true only after both that length and the end of content have arrived.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

using System.IO;

namespace GarvaFen
{
    internal class CLDownloadHandlerFile : DownloadHandlerScript {

        public CLDownloadHandlerFile(string filePath, byte[] preallocatedBuffer) : base(preallocatedBuffer)
        {
            _m_fs = new FileStream(filePath, FileMode.Append, FileAccess.Write);
            _m_DownedLength = (int)_m_fs.Length;

        }

        /// <summary>
        /// description
        /// </summary>
        public int ContentLength {
            get {
                return this._m_ContentLength;
            }
      
        }

        public int DownedLength {
            get {
                return this._m_DownedLength;
            }
        }

        public override void Dispose() {
            //Unity网络库中 日他娘的会里面有直接的dispose前音callback的错误

            base.Dispose();

            // The flag stops the stream from being closed twice when both the dealer and the
            // request dispose this handler.
            if (!_m_disposed) { //可能你要下载的资源错了, 服务器返回的下载文件类型是text/html 这比压缩文件pkg还要大, 而且Unity下载quit的时候会回调一次dispose, 这是要把之前写入的内容滤掉啊
 

                _m_fs.Close();
                _m_fs.Dispose();
                _m_disposed = true;
            }
           
        }

        protected override bool ReceiveData(byte[] data, int dataLength) {

            if (data == null || data.Length == 0) //我们加了预分配buffer 在这里覆盖了 UnityWebRequestDownloadHandler里的data为null的情况
            {
                // Returning false tells the request to stop receiving data.
                return false;
            }
            _m_fs.Write(data, 0, dataLength);
            this._m_DownedLength += dataLength;
            return true;
        }

        protected override void ReceiveContentLength(int contentLength) {
            _m_hasBegin = true;
            // For example, 4096 bytes already on disk and a response of 6144 bytes give a
            // ContentLength of 10240.
            this._m_ContentLength = contentLength + this._m_DownedLength;
        }

        protected override void CompleteContent() {
            _m_fs.Close();
            _m_fs.Dispose();
            _m_hasComplete = true; //如果完成content了
        }


        protected override float GetProgress() {
            if (this._m_ContentLength == 0)
                return 0f;
            return (this._m_DownedLength * 1f / this._m_ContentLength);
        }

        public float Progress {
            get {
                return GetProgress();
            }
        }

        public bool Done {
            get {
                return _m_hasBegin && _m_hasComplete;
            }
        }


        bool _m_hasBegin = false;
        bool _m_hasComplete = false;
        bool _m_disposed = false;
        FileStream _m_fs;
        int _m_ContentLength;
        int _m_DownedLength;
    }
}
