/*
 * Loads a reference table once from an asset bundle and hands it to the base class. A subclass
 * supplies the resource manager, bundle path and object name. init stores the callbacks and starts
 * the load, and the result comes back to _onAssetLoaded. There the bundle object is cast to
 * _TALSOBasicRefSet<T> and passed to initData before the done callback runs. A failed load or an
 * object of the wrong type instead calls the fail callback with typeof(T).
 */
using System;

using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 标准参考表格核心类
    /// </summary>
    /// <typeparam name="T">_IALBasicRefObj类型</typeparam>
    public abstract class _ATALBasicRefSetCore<T> : _TALBasicRefCore<T> where T : _IALBasicRefObj
    {
        #region 基础数据
        //参数
        bool _m_bInit;

        //回调
        Action _m_dDelegate;
        Action<Type> _m_dFailDelegate;
        #endregion

        #region 抽象接口
        //标准资源管理器
        protected abstract ALResourceCore _resCore
        {
            get;
        }

        //assetBundle存储全路径
        protected abstract string _assetPath
        {
            get;
        }

        //加载对象名
        protected abstract string _objName
        {
            get;
        }        
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        protected _ATALBasicRefSetCore()
        {
            _m_bInit = false;            
        }
        #endregion

        #region 公共接口函数
        /// <summary>
        /// 异步初始化参考表信息
        /// </summary>
        public void init(Action _doneDelegate, Action<Type> _onFail)
        {
            // Once init has run without failing, later calls invoke their done callback at once and
            // never load again.
            if (_m_bInit) {
                _doneDelegate?.Invoke();
                return;
            }

            // The callbacks are kept in fields because the load result arrives later, in
            // _onAssetLoaded.
            _m_dDelegate = _doneDelegate;
            _m_dFailDelegate = _onFail;
            _m_bInit = true;

            _resCore.loadAsset(_assetPath, _objName, new _assetDownloadedDelegate(_onAssetLoaded), null);
        }
        #endregion

        #region 逻辑函数
        /// <summary>
        /// 资源加载成功
        /// </summary>
        /// <param name="_isSuc"></param>
        /// <param name="_assetObj"></param>
        public void _onAssetLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if (!_isSuc) {                
                // Clearing the flag lets a later init call start the load again instead of
                // returning at once.
                _m_bInit = false;
                _m_dFailDelegate?.Invoke(typeof(T));
                _reset();
                return;
            }

            _TALSOBasicRefSet<T> _so = null;
            if (null == _so) {
                // A null result here, from a missing object or one of another type, takes the
                // failure path below.
                _so = _assetObj.load(_objName) as _TALSOBasicRefSet<T>;
            }
            
            if (null == _so) {
                _m_bInit = false;
                _m_dFailDelegate?.Invoke(typeof(T));
                _reset();
                return;
            }
           
            initData(_so);            

            _m_dDelegate?.Invoke();
            // Both callbacks are dropped after use, so each fires at most once per load; _m_bInit
            // stays true.
            _reset();
        }

        /// <summary>
        /// 重置内部缓存数据
        /// </summary>
        protected void _reset()
        {
            _m_dDelegate = null;
            _m_dFailDelegate = null;
        }
        #endregion
    }
}
