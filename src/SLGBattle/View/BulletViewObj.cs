/*
 * Shows a battle bullet with a pooled effect object. CreateBulletView picks the effect from the
 * first sfx id of the bullet's reference data, pops a cached object from the preload manager, and
 * then LoadBulletCallBack places it at the logic entity's start position, scales it by the caster
 * and passes this object to the callback. DestroyBulletView returns the object to the pool under
 * the same Sfx record, so it only does something after a successful create.
 */
using Entitas;
using UnityEngine;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle.View
{
    public class BulletViewObj
    {
        private Contexts _m_Context;

        /// <summary>
        /// Key for looking up the logic entity; set in CreateBulletView.
        /// </summary>
        private int _m_bulletInstanceId;

        private WCGSfxMono _m_bulletGo;
        private Transform _m_bulletTr;

        private uint _m_CasterInstanceId;

        /// <summary>
        /// Kept so DestroyBulletView pushes the object back under the same pool entry it was popped
        /// from.
        /// </summary>
        private Sfx _m_SfxData;

        /// <summary>
        /// 创建子弹的回调
        /// </summary>
        private CreateBulletViewCallback _m_callback;

        public BulletViewObj(Contexts _contexts)
        {
            this._m_Context = _contexts;
        }

        public int BulletInstanceId {
            get {
                return _m_bulletInstanceId;
            }
        }

        public WCGSfxMono BulletGo {
            get {
                return _m_bulletGo;
            }
        }

        public Transform BulletTr {
            get {
                // Cached on first read; this needs _m_bulletGo to be set already, so read it only
                // after CreateBulletView has popped an object.
                if (this._m_bulletTr == null) {
                    this._m_bulletTr = this._m_bulletGo.transform;
                }

                return _m_bulletTr;
            }
        }

        void LoadBulletCallBack()
        {
            LogicEntity _le = this._m_Context.logic.GetEntityWithBulletInstance(BulletInstanceId);
            // A missing logic entity logs and returns before any placement, so the callback is
            // never called.
            if (_le == null) {
                Services.Debug.LogErrorFormat("instanceId= {0} 的逻辑层的实体不存在", BulletInstanceId.ToString());
                return;
            }

            LogicEntity _ownerle = this._m_Context.logic.GetEntityWithActorInstanceInstanceId(this._m_CasterInstanceId);
            // Falls back to 1 when the caster is gone or dead; a living caster with ModelScale 1.5
            // gives a uniform scale of 1.5.
            float scale = _ownerle!=null&& !_ownerle.isActorDead? _ownerle.actorInstance.ActorLvlRef.ModelScale:1f;;

            Vector3 pos = new Vector3();
            pos.x = (float)_le.bulletInstance.BeginPos.x;
            pos.y = (float)_le.bulletInstance.BeginPos.y;
            pos.z = (float)_le.bulletInstance.BeginPos.z;

            this._m_bulletGo.transform.position = pos;
            this._m_bulletGo.transform.rotation = Quaternion.identity;
            this._m_bulletGo.transform.localScale = new Vector3( scale,scale,scale);
            this._m_bulletGo.transform.SetParent(SingletonMonoBehaviour<BattleControllerMono>.Instance.ActorViewRoot);

            this._m_bulletGo.CleanTrailRenderer();
            this._m_bulletGo.setEnable();

            if (_m_callback != null)
            {
                _m_callback(this);
            }
            else {
                Services.Debug.LogError("创建子弹表现层对象的回调函数为空！");
            }
        }

        public void CreateBulletView(BulletInstanceComponent _com, CreateBulletViewCallback _callback)
        {
            this._m_bulletInstanceId = _com.InstanceId;
            this._m_callback = _callback;
            this._m_CasterInstanceId = _com.CasterInstanceId;

            this._m_SfxData = SfxTable.SfxsByKey(_com.BulletRef.SfxId(0));

            // Without an index no object is popped and the callback never runs.
            if (this._m_SfxData.SfxIndex.HasValue) {

                this._m_bulletGo = SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr
                    .popCacheGo(this._m_SfxData);
                this.LoadBulletCallBack();
            }
        }

        public void DestroyBulletView()
        {
            // Nulling after the push makes repeated calls do nothing, so one object is never
            // returned twice.
            if (this._m_bulletGo != null) {
                SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr
                    .PushBackCacheSfxItem(this._m_SfxData, this._m_bulletGo);
                this._m_bulletGo = null;
            }
        }

        /// <summary>
        /// 延时一帧激活。因为位置没移动前，激活会产生拖尾，针对子弹
        /// </summary>
        class DelayTask : GarvaFen._IALBaseMonoTask
        {
            private WCGSfxMono mono;

            public DelayTask(WCGSfxMono _mono)
            {
                mono = _mono;
            }

            public void deal()
            {
                this.mono.gameObject.SetActive(true);
            }
        }
    }
}
