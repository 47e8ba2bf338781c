/*
 * Wraps one effect object (a WCGSfxMono) with a global serial number, its combined effect index
 * and flags drawn from the sub id. The setters forward to the effect object until `forceDiscard`
 * hands it back to the ManekiMgr cache; after that, nearly every call does nothing.
 * WCGSfxMonitorTask is a task whose `deal` forces that discard and then runs an optional callback.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using UnityEngine;
    public class ManekiObj
    {
        /// <summary>
        /// Shared counter for all instances. Each constructor takes the current value and then
        /// increments it, so serials start at 1 and go up by one.
        /// </summary>
        private static long _g_lSerialize = 1L;
        private ManekiMgr _m_sSfxMgr;
        private long _m_lSfxSerialize;
        private long _m_lSfxIndex;
        private RefData.Sfx _m_srSfxRef;
        private bool _m_vIdleOnly;
        private WCGSfxMono _m_sfxMono;
        private bool isRandomIdleSfx = false;
        public bool showSfx = true;

        /// <summary>
        /// The effect index and sub id come from the reference data; the object links back to
        /// itself through the effect's manekiObj field and is never idle-only.
        /// </summary>
        public ManekiObj(ManekiMgr _mgr, RefData.Sfx _refObj, WCGSfxMono _go)
        {
            this._m_sSfxMgr = _mgr;
            long lSerialize = ManekiObj._g_lSerialize;
            ManekiObj._g_lSerialize = ((long)lSerialize + 1L);
            this._m_lSfxSerialize = (long)lSerialize;
            this._m_srSfxRef = _refObj;
            this._m_lSfxIndex = ALCommon.mergeInt(this._m_srSfxRef.SfxIndex.Value.MainId, this._m_srSfxRef.SfxIndex.Value.SubId);
            this._m_sfxMono = _go;
            this._m_sfxMono.manekiObj = this;
            this.isRandomIdleSfx = false;
            string subPath = this._m_srSfxRef.SfxIndex.Value.SubId.ToString();
            if (subPath.Length >= 2)
            {
                // The last two decimal digits of the sub id decide the flag: sub id 1012 gives 12,
                // so it is set, while 1005 gives 5 and a one-digit sub id is never checked.
                int randomNum = int.Parse(subPath.Substring(subPath.Length - 2, 2));
                if (randomNum >= 10)
                {
                    this.isRandomIdleSfx = true;
                }
            }
            this._m_vIdleOnly = false;
        }

        /// <summary>
        /// Builds the same state from explicit ids, leaving sfxRef null; the idle-only flag is
        /// taken from the caller.
        /// </summary>
        public ManekiObj(ManekiMgr _mgr, int _sfxMainId, int _sfxSubId, WCGSfxMono _go, bool _IdleOnly = false)
        {
            this._m_sSfxMgr = _mgr;
            long lSerialize = ManekiObj._g_lSerialize;
            ManekiObj._g_lSerialize = ((long)lSerialize + 1L);
            this._m_lSfxSerialize = (long)lSerialize;
            this._m_lSfxIndex = ALCommon.mergeInt(_sfxMainId, _sfxSubId);
            this._m_sfxMono = _go;
            this._m_sfxMono.manekiObj = this;
            this.isRandomIdleSfx = false;
            string subPath = _sfxSubId.ToString();
            if (subPath.Length >= 2)
            {
                int randomNum = int.Parse(subPath.Substring(subPath.Length - 2, 2));
                if (randomNum >= 10)
                {
                    this.isRandomIdleSfx = true;
                }
            }
            this._m_vIdleOnly = _IdleOnly;
        }

        public long sfxSerialize
        {
            get
            {
                return this._m_lSfxSerialize;
            }
        }

        public RefData.Sfx sfxRef
        {
            get
            {
                return this._m_srSfxRef;
            }
        }

        public WCGSfxMono sfxMono
        {
            get
            {
                return this._m_sfxMono;
            }
        }

        public bool IsRandomIdleSfx
        {
            get
            {
                return this.isRandomIdleSfx;
            }
        }

        public bool IsIdleOnly
        {
            get
            {
                return this._m_vIdleOnly;
            }
        }

        public void forceDiscard()
        {
            this.showSfx = false;
            if (null == this._m_sfxMono)
                return;
            // The effect returns to the manager's cache under its effect index, and the field is
            // cleared so a second call only resets showSfx.
            this._m_sSfxMgr.AddToCache(this._m_lSfxIndex, this._m_sfxMono);
            this._m_sfxMono = (WCGSfxMono)null;
        }

        public void setRotation(Vector3 _direction)
        {
            if (null == this._m_sfxMono)
                return;
            this._m_sfxMono.setRotation(_direction);
        }

        public void setLayer(int _layer)
        {
            if (null == this._m_sfxMono)
                return;
            this._m_sfxMono.setLayer(_layer);
        }

        public void setOrder(int _order)
        {
            if (null == this._m_sfxMono)
                return;
            this._m_sfxMono.setOrder(_order);
        }

        public void setOrder(EALUIWndLayer layer)
        {
            if (null == this._m_sfxMono)
                return;
            this._m_sfxMono.setOrder(layer);
        }

        public void setParent(Transform _parent)
        {
            // Nothing happens when the parent is null or the effect has already been discarded.
            if (null == _parent || null == this._m_sfxMono || null == this._m_sfxMono.transform)
                return;
            this._m_sfxMono.transform.SetParent(_parent);
        }

        public void setPosition(Vector3 _vec)
        {
            if (null == this._m_sfxMono || null == this._m_sfxMono.transform)
                return;
            this._m_sfxMono.transform.position = _vec;
        }

        public void setLocalPosition(Vector3 _vec)
        {
            if (null == this._m_sfxMono || null == this._m_sfxMono.transform)
                return;
            this._m_sfxMono.transform.localPosition = _vec;
        }

        public void setScale(float _scale)
        {
            if (null == this._m_sfxMono)
                return;
            this._m_sfxMono.transform.localScale = Vector3.one * _scale;
        }
    }
    /// <summary>
    /// Task that, when run, ends the effect's use and then notifies the caller.
    /// </summary>
    public class WCGSfxMonitorTask : _IALBaseMonoTask
    {
        private ManekiObj _m_sfxObj;
        private Action callBack;
        public WCGSfxMonitorTask(ManekiObj _sfxObj, Action _callBack = null)
        {
            this._m_sfxObj = _sfxObj;
            this.callBack = _callBack;
        }

        public void deal()
        {
            if (this._m_sfxObj == null)
                return;
            // forceDiscard is called on every run, but the callback is cleared after its first
            // run, so later runs do not call it again.
            this._m_sfxObj.forceDiscard();
            if (this.callBack != null)
                this.callBack();
            this.callBack = (Action)null;
        }
    }
}
