/*
 * Builds and drives the on-screen form of one battle actor from its logic entity, found by
 * instance id through the shared Contexts. CreateActorView is the entry point: it stores the id
 * and callback, asks SLGModelResCore for the model, preloads effects, sfx and sounds, registers as
 * the entity's state listener and, for heroes, queues creation of their soldiers. When the model
 * arrives, LoadActorCallBack builds an empty parent at the logic position with the prefab under
 * it, sets up either the 3D or the 2D model, and then runs the creation callback. After that, the
 * listener methods turn logic state, speed and hp changes into animator parameters, 2D FSM states
 * or wall looks, and hurt tips are shown one at a time through HitTipTask. On death, a coroutine
 * waits for the death skill's action time and then asks the view service to destroy the view;
 * DestroyActorView removes the listeners and destroys the model, and a hero first dissolves over
 * 0.6 seconds through DelayTask.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarvaFen;
using RVO;
using SLGGame;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGBattle.View {
    /// <summary>
    /// One instance serves one actor instance id. Only one of the 3D fields (WCGActorRace,
    /// animator) or the 2D field (WCGActorModel) is filled, chosen by the actor's ModelType at
    /// load, so every handler checks which one is non-null before using it.
    /// </summary>
    public class ActorViewObj : IActorStateListener, IValocityListener, IActorHpListener, _IALCoroutineDealer {
        public ActorViewObj(Contexts _contexts)
        {
            // A start value of 1 is the att_s speed the animator gets when no clip named Attack_1
            // is found at load.
            _m_AttackInterval = 1f;
            _m_ManekiObj = new List<ManekiObj>();
            _m_sfxList = new List<long>();
            _m_QueueHurtTip = new Queue<HurtTipFont>();
            _m_Contexts = _contexts;
        }

        public int ActorBattlegroundID { get { return this._m_actorBattlegroundID; } }
        public uint ActorInstanceId { get { return this._m_actorInstanceId; } }
        public GameObject ActorGo { get { return this._m_actorGo; } }

        public GameObject ModelGo {
            get { return this._m_modelGo; }
        }

        /// <summary>
        /// The transform is cached on first read. It can only be read once LoadActorCallBack has
        /// created _m_modelGo, and the cache is never cleared when that object is destroyed.
        /// </summary>
        public Transform ModelTr {
            get {
                if (this._m_modleGoTr == null) {
                    this._m_modleGoTr = this._m_modelGo.transform;
                }

                return this._m_modleGoTr;
            }
        }

        public Animator Animator { get { return this._mAnimator; } }

        public WCGActorRace ActorModel3D { get { return this._mActorModel3D; } }
        public WCGActorModel ActorModel2D { get { return this._mActorModel2D; } }
        public List<ManekiObj> ManekiObjList { get { return this._m_ManekiObj; } }

        /// <summary>
        /// Passed to ManekiMgr.PlaySfx as the callback for each spawned effect object. The object
        /// is kept in the list, and when the actor is on a battleground with an id above 1, its sfx
        /// is moved to the ignore layer.
        /// </summary>
        private void RefresManekiObjList(ManekiObj _obj)
        {
            this._m_ManekiObj.Add(_obj);
            if (this._m_actorBattlegroundID > 1)
            {
                _obj.sfxMono.setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
            }
        }

        /// <summary>
        /// Load callback given to SLGModelResCore.loadObj by CreateActorView. The whole body sits
        /// in a try block, so any exception is only logged, and the creation callback then never
        /// runs for this view.
        /// </summary>
        private void LoadActorCallBack(_ATALObjResObj<GameObject> obj) {
            try
            {
                // A resource object of any other type makes the method return quietly, with no log
                // and no callback.
                SLGModelResCore.SLGModelResObj _obj = obj as SLGModelResCore.SLGModelResObj;
                if (_obj == null)
                {
                    return;
                }

                // The resource object is created under the battle prefab container the first time
                // it is used. After that its obj holds the prefab that gets instantiated.
                if (!_obj.Inited)
                {
                    _obj.createObj(SingletonMonoBehaviour<BattleControllerMono>.Instance.BattleActorPrefabListContainer, true);
                }
                if (_obj.obj == null)
                {
                    Services.Debug.LogErrorFormat("{0}加载的Actor Prefab为空", _m_actorInstanceId.ToString());
                    return;
                }
                // The entity is looked up again by id because loading happens later than the
                // request. If the entity is gone by then, nothing is created and the callback is
                // not run.
                var _logicEntity =
                    _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_actorInstanceId);
                if (_logicEntity == null)
                {
                    Services.Debug.LogErrorFormat("instanceId= {0} 的逻辑层的实体不存在", _m_actorInstanceId.ToString());
                    return;
                }
                var _actor = _logicEntity.actorInstance;
                
                var _pos = new Vector3(_logicEntity.position.PosV3.x.AsFloat(), _logicEntity.position.PosV3.y.AsFloat(), _logicEntity.position.PosV3.z.AsFloat());
                var _rot = Quaternion.identity;
                // Yaw around Y depends on model type and side. A 3D defender faces 180 degrees and
                // a 3D attacker 0. A 2D defender uses 150 and a 2D attacker 120.
                if (_actor.ActorRef.ModelType == EnumHeroModelType.MODEL_3D)
                {
                    _rot = _actor.Comp == Comp.Defender ? Quaternion.Euler(0, 180, 0) : Quaternion.Euler(0, 0, 0);
                }
                else
                {
                    _rot = _actor.Comp == Comp.Defender ? Quaternion.Euler(0, 150, 0) : Quaternion.Euler(0, 120, 0);
                }

                // An empty parent carries the position and rotation. The prefab is instantiated at
                // the origin and parented with worldPositionStays false, so it sits at the
                // parent's local origin. The parent is then put under ActorViewRoot with its world
                // pose kept.
                _m_modelGo = new GameObject();
                _m_modelGo.transform.rotation = _rot;
                _m_modelGo.transform.position = _pos;
                _m_actorGo = GameObject.Instantiate(_obj.obj, Vector3.zero, Quaternion.identity);
                _m_actorGo.transform.SetParent(_m_modelGo.transform,false);
                _m_modelGo.transform.SetParent(SingletonMonoBehaviour<BattleControllerMono>.Instance.ActorViewRoot);
                var _tr = _m_actorGo.transform;
                // The level's ModelScale goes on the prefab child as a uniform scale, not on the
                // parent, so the parent's pose stays unscaled.
                float scale = _actor.ActorLvlRef.ModelScale;
                _m_actorGo.transform.localScale = new Vector3(scale,scale,scale);
                if (_actor.ActorRef.ModelType == EnumHeroModelType.MODEL_3D)
                {
                    // Resets the hurt-tip timer and subscribes to UPDATE. This happens only for 3D
                    // models, and the only unsubscribe is in the DEATH state of OnActorState.
                    _m_HitTipRepetitionTime = 0;
                    SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, HitTipRepetitionDelayTime);
                    _mActorModel3D = _tr.GetComponent<WCGActorRace>();
                    if (_mActorModel3D.animator != null)
                    {

                        _mAnimator = _mActorModel3D.animator;
                        RuntimeAnimatorController ac = _mAnimator.runtimeAnimatorController;
                        AnimationClip[] animationClips = ac.animationClips;
                        for (int i = 0; i < animationClips.Length; i++)
                        {
                            if (animationClips[i].name == "Attack_1")
                            {
                                var skillLevel = SkillLevelTable.SkillLevelsByKey(_actor.ActorLvlRef.AttackSkillId);
                                // att_s is a playback-speed ratio that makes the Attack_1 clip fit
                                // the attack skill's ActionTime, which is in milliseconds. For
                                // example, a 1.2 s clip and an ActionTime of 800 give 1.2 / 0.8 =
                                // 1.5, so the clip plays 1.5 times faster. Only the first clip
                                // with that name is used.
                                _m_AttackInterval = animationClips[i].length / (skillLevel.ActionTime * 0.001f);
                                break;
                            }
                        }
                        _mAnimator.SetFloat("att_s", _m_AttackInterval);
                    }
                    _mActorModel3D.setRotation(_rot);
                    
                    if (_mActorModel3D.ActorMeshRenderer != null)
                    {
                        // The material name is built from the model's main and sub ids, and the
                        // bundle path from the main id alone. Loading is asynchronous, and
                        // _onAssetLoaded reads _m_Actormat to pick the asset out of the bundle.
                        _m_Actormat = StringUtil.StringBuild("ActorMat_", _logicEntity.actorInstance.ActorLvlRef.Model.MainId, "_", _logicEntity.actorInstance.ActorLvlRef.Model.SubId);
                        string matPath = StringUtil.StringBuild(DmConstant.ActorMatString, _logicEntity.actorInstance.ActorLvlRef.Model.MainId);
                        SLGGameResModule.instance.loadAsset(matPath, _m_Actormat, _onAssetLoaded);
                    }

                    // Both tasks are created only on the 3D path. AddHurtTip and the UPDATE timer
                    // queue HitTipTask, and DestroyActorView queues DelayTask for heroes.
                    _m_DelayTask = new DelayTask(this);
                    _m_HitTipTask = new HitTipTask(this);
                    
                    // The extra effect plays only for actors that have an ActorEffectTable row.
                    // Each spawned object comes back through RefresManekiObjList.
                    if (ActorEffectTable.ContainsKey(_actor.ActorRef.Id))
                    {
                        Singleton<ManekiMgr>.instance.PlaySfx(_actor.ActorRef.Id, _m_actorGo, false, RefresManekiObjList);
                    }
                    
                    // The 3D model is left hidden at the end of setup.
                    _mActorModel3D.hideModel();
                    // A building gets its first wall look here. Earlier OnActorHp calls return
                    // early in CityWallChg because _mActorModel3D was still null then.
                    if (_logicEntity.actorInstance.ActorRef.ActorType ==EnumActorType.BUILDING)
                    {
                        CityWallChg(_logicEntity);
                    }
                        
                }
                else
                {
                    // 2D setup runs in this order: init, start the FSM, face by side (attacker or
                    // not), play idle, flip, then hide the model and deactivate its object.
                    _mActorModel2D = _tr.GetComponent<WCGActorModel>();
                    _mActorModel2D.init();
                    _mActorModel2D.FSM.StartFSM();
                    //初始化方向
                    _mActorModel2D.setRelation(_actor.Comp == Comp.Attacker);
                    //播idle
                    _mActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.Idle);
                    //改变为反方向
                    _mActorModel2D.FSM.setFlip(true);
                    _mActorModel2D.hideModel();
                    _mActorModel2D.gameObject.SetActive(false);
                }
                // Runs only after the whole setup above has succeeded. A failure or early return
                // leaves the caller without a view callback.
                if (_m_callback != null)
                {
                    _m_callback(this);
                }
                else
                {
                    Services.Debug.LogError("创建角色表现层对象的回调函数为空！");
                }

                // Non-hero actors on battlegrounds with an id above 1 put their RVO agent, keyed
                // by InstanceId, into low-sensitive mode.
                if (_actor.BattlegroundID > 1)
                {
                    if (_actor.ActorRef.ActorType != EnumActorType.HERO)
                    {
                        Simulator.Instance.SetAgentInLowSensitiveMode(_actor.InstanceId);
                    }
                }
            }
            catch (Exception e)
            {
                Services.Debug.LogError("创建角色表现层对象出错: " + e.Message);
            }
        }

        /// <summary>
        /// Seconds left before the next queued hurt tip is shown. Zero or less means no countdown
        /// is running.
        /// </summary>
        private float _m_HitTipRepetitionTime;

        /// <summary>
        /// UPDATE handler. It counts down only while the timer is positive, and it queues
        /// HitTipTask in the frame where the timer crosses to zero or below. For example, 0.3 s at
        /// a deltaTime of about 0.016 fires after about 19 frames.
        /// </summary>
        private void HitTipRepetitionDelayTime(object _objs)
        {
            if (_m_HitTipRepetitionTime > 0)
            {
                _m_HitTipRepetitionTime -= Time.deltaTime;
                if (_m_HitTipRepetitionTime <= 0)
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(_m_HitTipTask);
                }
            }
        }

        /// <summary>
        /// Only an empty queue starts the show chain. If tips are already waiting, the running
        /// chain (HitTipTask re-arming the 0.3 s timer) will reach the new one. Three tips added in
        /// one frame show on the next frame, then 0.3 s later, then 0.3 s after that.
        /// </summary>
        public void AddHurtTip(BRIDAVEXSpecialHurtTipType _type, string _details)
        {
            if (_m_QueueHurtTip.Count == 0)
            {
                AddQueueHurtTipEnqueue(_type, _details);
                ALMonoTaskMgr.instance.addNextFrameTask(_m_HitTipTask);
            }
            else
            {
                AddQueueHurtTipEnqueue(_type, _details);
            }

        }

        private void AddQueueHurtTipEnqueue(BRIDAVEXSpecialHurtTipType _type, string _details)
        {
            var _hurt = new HurtTipFont();
            _hurt.Details = _details;
            _hurt.HurtTipType = _type;
            _m_QueueHurtTip.Enqueue(_hurt);
        }

        /// <summary>
        /// Each run shows at most one tip. If more remain, it sets the owner's timer to 0.3 so that
        /// HitTipRepetitionDelayTime queues it again. While ActorGo is null it does nothing and the
        /// queue keeps its items.
        /// </summary>
        private class HitTipTask : _IALBaseMonoTask {
            private ActorViewObj _m_Obj;

            public HitTipTask(ActorViewObj _obj)
            {
                _m_Obj = _obj;
            }

            public void deal()
            {
                if (_m_Obj != null && _m_Obj.ActorGo != null)
                {
                    if (_m_Obj._m_QueueHurtTip.Count > 0)
                    {
                        var _hurt = _m_Obj._m_QueueHurtTip.Dequeue();
                        // The tip appears 3 units above the prefab's world position.
                        SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.showSpecialHurtInfo(
                        _hurt.HurtTipType, _m_Obj.ActorGo.transform.position + new Vector3(0, 3, 0), _hurt.Details);
                        if (_m_Obj._m_QueueHurtTip.Count > 0)
                        {
                            _m_Obj._m_HitTipRepetitionTime = 0.3f;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The entity for _actorInstId must already exist, since it is dereferenced without a null
        /// check. If the level row has no Model, no load is requested, so LoadActorCallBack and the
        /// creation callback never run. Preloading and listener registration still take place.
        /// </summary>
        public void CreateActorView(uint _actorInstId, int _langInde, CreateActorViewCallback _callback)
        {
            this._m_actorInstanceId = _actorInstId;
            this._m_callback = _callback;
            
            LogicEntity _logicEntity =
                _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_actorInstId);

            ActorInstanceComponent _actor = _logicEntity.actorInstance;

            this._m_actorBattlegroundID = _actor.BattlegroundID;

            this._m_ActorType = _actor.ActorRef.ActorType;
            ActorLvl _actorLevel = ActorLvlTable.ActorLvlsByKey(_actor.ActorRef.Id);
            int _modelsubId;
            if (_actorLevel.Model != null)
            {
                // NORMAL actors use a per-side sub id: Comp 0 gives sub*10+1, and the other side
                // gives sub*10+2. For example, sub 3 becomes 31 or 32.
                _modelsubId = (int) _actorLevel.Model.Value.SubId;
                if (_actor.ActorRef.ActorType == EnumActorType.NORMAL)
                {
                    _modelsubId = _actor.Comp == 0 ? _modelsubId * 10 + 1 : _modelsubId * 10 + 2;
                }
                //外观
                SLGModelResCore.instance.loadObj(_actorLevel.Model.Value.MainId, _modelsubId, LoadActorCallBack);
            }

            
            // Collects, from scratch, the sfx ids of the attack bullet, every skill's self and
            // target sfx, and the birth skill's trigger sfx. All of them are preloaded after the
            // loops.
            _m_sfxList.Clear();
            
            if (SkillActiveEffectTable.ContainsKey(_actorLevel.AttackSkillId))
            {
                var _attactEffectLevel = SkillActiveEffectTable.SkillActiveEffectsByKey(_actorLevel.AttackSkillId);
            
                // Only the bullet's first active effect and its first sfx id are used.
                if (_attactEffectLevel.BulletId != 0)
                {
                    var _bullet = BulletTable.BulletsByKey(_attactEffectLevel.BulletId);
                    var _efobj = EffectTable.EffectsByKey(_bullet.ActiveEffectList(0));
                    
                    _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_efobj.Id, _efobj.EffectInfoList);
                
                    _m_sfxList.Add(_bullet.SfxId(0));
                }
            }

            // Skill slots with a zero id are skipped. For each remaining skill, every active
            // effect gets GetEffectSerializeInfo and both of its sfx lists are collected.
            for (var i = 0; i < _actorLevel.SkillInfoListLength; i++)
            {
                var _info = _actorLevel.SkillInfoList(i);
                StructSkillInfoList _skillinfo = (StructSkillInfoList) _info;
                if (_skillinfo.Skillid == 0)
                    continue;
                var _effectLevel = SkillActiveEffectTable.SkillActiveEffectsByKey(_skillinfo.Skillid);

                for (var j = 0; j < _effectLevel.ActiveEffectListLength; j++)
                {
                    var _almEffectId = EffectTable.EffectsByKey(_effectLevel.ActiveEffectList(j));
                    _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_almEffectId.Id, _almEffectId.EffectInfoList);
                }
                
                for (var j = 0; j < _effectLevel.SelfSfxIdLength; j++)
                {
                    _m_sfxList.Add(_effectLevel.SelfSfxId(j));
                }
                for (var j = 0; j < _effectLevel.TargetSfxIdLength; j++)
                {
                    _m_sfxList.Add(_effectLevel.TargetSfxId(j));
                }
            }
            // Birth skill trigger effects are handled like skill effects, and their play-sfx ids
            // are added too. Zero effect ids are skipped.
            if (_actorLevel.BirthSkillId != 0)
            {
                var _skillLevel = SkillLevelTable.SkillLevelsByKey(_actorLevel.BirthSkillId);
                for (var i = 0; i < _skillLevel.IntoSkillTriggerEffectLength; i++)
                {
                    int _effectId = _skillLevel.IntoSkillTriggerEffect(i);
                    if (_effectId == 0 )
                    {
                        continue;
                    }

                    var _trgEffect = SkillTriggerEffectTable.SkillTriggerEffectsByKey(_effectId);
                    for (var j = 0; j < _trgEffect.TriggerEffectListLength; j++)
                    {
                        var _efobj = EffectTable.EffectsByKey(_trgEffect.TriggerEffectList(j));
                        _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_efobj.Id,_efobj.EffectInfoList);
                    }
                    for (var j = 0; j < _trgEffect.PlaySfxIdListLength; j++)
                    {
                        _m_sfxList.Add(_trgEffect.PlaySfxIdList(j));
                    }
                }
            }
            
            // Anger skill trigger effects go through GetEffectSerializeInfo, but unlike the birth
            // skill, none of their sfx ids are collected.
            if (_actorLevel.AttackGetAngerSkillId != 0)
            {
                var _getAngerSkillLv = SkillLevelTable.SkillLevelsByKey(_actorLevel.AttackGetAngerSkillId);
                for (var i = 0; i < _getAngerSkillLv.IntoSkillTriggerEffectLength; i++)
                {
                    int _effectId = _getAngerSkillLv.IntoSkillTriggerEffect(i);
                    if (_effectId == 0 )
                    {
                        continue;
                    }
                    
                    var _trgEffect = SkillTriggerEffectTable.SkillTriggerEffectsByKey(_effectId);
                    for (var j = 0; j < _trgEffect.TriggerEffectListLength; j++)
                    {
                        var _efobj = EffectTable.EffectsByKey(_trgEffect.TriggerEffectList(j));
                        _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_efobj.Id,_efobj.EffectInfoList);
                    }
                }
            }
            
            // Ids are stored as long but cast to int for the SfxTable lookup before each preload.
            for (var i = 0; i < _m_sfxList.Count; i++)
            {
                var _almSfx = SfxTable.SfxsByKey((int) _m_sfxList[i]);
                SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.preLoadCacheGo(_almSfx);
            }
            
            // Sound and sfx-view preloading depends on type. Attribute tracking is set up for Comp
            // 0 heroes always, and for other heroes only on the last battleground (MaxBattleNum).
            switch (_actor.ActorRef.ActorType)
            {
                case EnumActorType.HERO:
                    _m_Contexts.meta.service.I.gameViewService.PreloadActorSfxView(_actor.InstanceId);
                    Singleton<PlayAudioMgr>.instance.PreloadBattleSound(TransitionUtil.GetBattleHeroNormalSound(_actor.ActorRef.Id));
                    // The shout sound is the one that depends on the language index passed in.
                    Singleton<PlayAudioMgr>.instance.PreloadBattleSound(TransitionUtil.GetBattleHeroShoutSound(_actor.ActorRef.Id, _langInde));
                    Singleton<PlayAudioMgr>.instance.PreloadBattleSound(TransitionUtil.GetBattleHeroSkillSound(_actor.ActorRef.Id));
                    if (_actor.Comp == 0)
                    {
                         LoadCheckEnumAttr(_actor.ActorRef.Id);
                    }
                    else
                    {
                        if (_actor.BattlegroundID == _m_Contexts.logic.battle.MaxBattleNum)
                        {
                            LoadCheckEnumAttr(_actor.ActorRef.Id);
                        }
                    }
                    break;
                case EnumActorType.NORMAL:
                    // Soldier sound ids are the actor id times 10000 plus each of the three base
                    // entries. For example, actor 12 uses 120000 plus each entry.
                    Singleton<PlayAudioMgr>.instance.PreloadBattleSound(_actor.ActorRef.Id*10000 + TransitionUtil._soilderSoundID[0]);
                    Singleton<PlayAudioMgr>.instance.PreloadBattleSound(_actor.ActorRef.Id*10000 + TransitionUtil._soilderSoundID[1]);
                    Singleton<PlayAudioMgr>.instance.PreloadBattleSound(_actor.ActorRef.Id*10000 + TransitionUtil._soilderSoundID[2]);
                    break;
                case EnumActorType.BUILDING:
                case EnumActorType.BUILDINGSPLIT:
                    _m_Contexts.meta.service.I.gameViewService.PreloadActorSfxView(_actor.InstanceId);
                    break;
                case EnumActorType.APPARATUS:
                    _m_Contexts.meta.service.I.gameViewService.PreloadActorSfxView(_actor.InstanceId);
                    if (_actorLevel.AttackSkillId != 0)
                    {
                        Singleton<PlayAudioMgr>.instance.PreloadBattleSound(TransitionUtil.GetBattleHeroNormalSound(_actor.ActorRef.Id));
                    }
                    break;
            }

            // From here on, state changes arrive at OnActorState, possibly before the model has
            // loaded. That is why the handlers test ActorModel3D and ActorModel2D for null.
            _logicEntity.AddActorStateListener(this);

            switch (_actor.ActorRef.ActorType)
            {
                // A hero queues ArmyNum soldier creations of type ArmyRefID. Each soldier gets its
                // own new sid and a grid slot around the hero's birth position, and shares the
                // hero's side, battleground and team, with the hero as owner.
                case EnumActorType.HERO:
                    //加士兵
                    var _heroRef = ActorTable.ActorsByKey(_actor.ArmyRefID);
                    var _soliderNum = _heroRef.ArmyNum;
                    List<uint> _soliderArraySids = new List<uint>();
                    ActorCreateInfo createActorInfo = new ActorCreateInfo();
                    for (var i = 0; i < _soliderNum; i++)
                    {
                        createActorInfo.ActorSid = _m_Contexts.meta.service.I.BattleUtils.GetNewActorSid();
                        createActorInfo.ActorRefId = _actor.ArmyRefID;
                        createActorInfo.Comp = _actor.Comp;
                        createActorInfo.ArmyRefID = 0;
                        // For any non-negative soldier count, the Clamp returns the count itself,
                        // so the grid is laid out for _soliderNum slots and i picks the slot.
                        TSVector2 _birthpos = _m_Contexts.meta.service.I.BattleUtils.GetGridPos(Mathf.Clamp(_soliderNum, 0, _soliderNum), i,_actor.BirthPos,_actor.Comp == Comp.Attacker);
                        createActorInfo.BirthPos = _birthpos;
                        createActorInfo.BattlegroundID = _actor.BattlegroundID;
                        createActorInfo.TeamIndex = _actor.TeamIndex;
                        createActorInfo.OwnerID = (int) _actor.InstanceId;
                        createActorInfo.ActorPropertie = new ActorProperties();
                        //建立消息 创建角色  
                        CreateActorCommandSystem.AddCommand(_m_Contexts, createActorInfo);
                        _soliderArraySids.Add(createActorInfo.ActorSid);
                    }

                    // The soldier sids become the hero's subordinates. Only heroes get the
                    // velocity listener and the initial shield and dot components.
                    _logicEntity.AddSubordinate(_soliderArraySids);
                    _logicEntity.AddValocityListener(this);
                    _logicEntity.AddShieldChg(_actor.InstanceId,false);
                    _logicEntity.AddDotChg(_actor.InstanceId,0,false);
                    break;
                // Only buildings listen to hp, and they do so only to switch wall looks.
                case EnumActorType.BUILDING:
                    _logicEntity.AddActorHpListener(this);
                    break;
            }
        }


        /// <summary>
        /// Called on 3D death. For each attribute entry made by LoadCheckEnumAttr, it stores the
        /// entity's current value, scaling percent attributes by 10000 (0.25 becomes 2500). The
        /// record then goes to the attacker or defender list according to Comp. It does nothing if
        /// no record was created.
        /// </summary>
        private void GetCheckEnumAttr(LogicEntity _actor)
        {
            List<int> _types = Singleton<BattleTeamMgr>.instance.GetNeedCheckEnumAttr();
            if (_m_AttributeValue != null && _types !=null)
            {
                for (int i = 0; i < _m_AttributeValue.attrs.Count; i++)
                {
                    AttributeValue attr = _m_AttributeValue.attrs[i];
                    float _value =
                        (float) _actor.actorInstance.Properties.GetPropertiesVale((EnumAttribute) (sbyte) attr.attributeType);
                    bool _ispercent =_actor.actorInstance.Properties.IsPropertiesPercent((EnumAttribute) (sbyte) attr.attributeType);
                    _value = _ispercent ? _value*10000 : _value;
                    attr.value = _value;
                }

                if (_actor.actorInstance.Comp == 0)
                {
                    _m_Contexts.view.checkEnumAttrView.AttackerHero.Add(_m_AttributeValue);
                }
                else
                {
                    _m_Contexts.view.checkEnumAttrView.DefenderHero.Add(_m_AttributeValue);
                }
            }
        }

        /// <summary>
        /// Builds the attribute record with one zero-valued entry per attribute type that
        /// BattleTeamMgr asks to check. If that list is null, no record is made and
        /// GetCheckEnumAttr skips the actor.
        /// </summary>
        private void LoadCheckEnumAttr(int _actorID)
        {
            List<int> _types = Singleton<BattleTeamMgr>.instance.GetNeedCheckEnumAttr();
            if (_types != null)
            {
                _m_AttributeValue = new CheckAttrValue();
                _m_AttributeValue.actorId = _actorID;
                for (var i = 0; i < _types.Count; i++)
                {
                    var _attribute = new AttributeValue();
                    _attribute.attributeType = _types[i];
                    _attribute.value = 0;
                    _m_AttributeValue.attrs.Add(_attribute);
                }
            }
        }

        /// <summary>
        /// Completes the material load started in LoadActorCallBack. On success it gives the
        /// renderer its own copy of the material, so the _DissMix writes from ActorDeathMelt go to
        /// that copy and not to the loaded asset.
        /// </summary>
        public void _onAssetLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if (!_isSuc)
            {
                Debug.LogError(_m_Actormat + " Basic Ref Download err!");
                return;
            }

            _m_LoadMaterial = _assetObj.load(_m_Actormat) as Material;

            if (null == _m_LoadMaterial)
            {
                Debug.LogError("_m_Actormat"+_m_Actormat +"Basic Ref Load err!");
                return;
            }
            
            Material _copy = UnityEngine.Object.Instantiate(_m_LoadMaterial) as Material;
            this._mActorModel3D.ActorMeshRenderer.material = _copy;
        }
        /**尸体溶解**/
        public void ActorDeathMelt()
        {
            if (this._mActorModel3D.ActorMeshRenderer != null)
            {
                float _currentValue = Mathf.Lerp(_m_CurVale, 1, 0.02f);
                this._mActorModel3D.ActorMeshRenderer.material.SetFloat("_DissMix", _currentValue);
                _m_CurVale = _currentValue;
            }
        }

        /// <summary>
        /// Velocity callback. It looks the entity up by the stored id instead of using _entity, and
        /// acts only for living heroes that have an animator. Here mov_s gets the raw Coefficient,
        /// while the MOVE state caps it at 1.5.
        /// </summary>
        public void OnValocity(LogicEntity _entity, FP Value, FP Coefficient)
        {
            try
            {
                var _logicEntity =
                    _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_actorInstanceId);
                if (_logicEntity == null || _logicEntity.isActorDead ||
                    _logicEntity.actorInstance.ActorRef.ActorType != EnumActorType.HERO)
                    return;
                
                if (ActorModel3D != null)
                {
                    if (this._mAnimator != null)
                    {
                        this._mAnimator.SetFloat("mov_s", (float) Coefficient);
                    }
                }
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        /// <summary>
        /// For 3D models, most states write all seven animator bools so that exactly one of them is
        /// true. DEATH sets only death. Tank turn is set to 1 while moving and to 0 in idle,
        /// control, attack and victory.
        /// </summary>
        public void OnActorState(LogicEntity entity, ESLGActorState ActorState)
        {
            try
            {
                switch (ActorState)
                {
                    case ESLGActorState.CONTROL:
                        if (ActorModel3D != null)
                        {
                            // CONTROL uses Animator without a null check, unlike IDLE, ATTACK and
                            // VICTORY.
                            Animator.SetBool("idle", true);
                            Animator.SetBool("attack", false);
                            Animator.SetBool("attack_slam", false);
                            Animator.SetBool("move", false);
                            Animator.SetBool("skill", false);
                            Animator.SetBool("death", false);
                            Animator.SetBool("victory", false);
                            // TankTurnRound
                            if (ActorModel3D.TankTurnRound != null)
                            {
                                ActorModel3D.SetTankTurnRound(0);
                            }
                        }
                        break;
                    case ESLGActorState.BIRTH:
                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.Idle);
                            ActorModel2D.FSM.setFlip(true);
                        }


                        break;
                    case ESLGActorState.IDLE:
                        if (ActorModel3D != null)
                        {
                            if (Animator != null)
                            {
                                Animator.SetBool("idle", true);
                                Animator.SetBool("attack", false);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", false);
                                Animator.SetBool("skill", false);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", false);
                            }

                            if (ActorModel3D.TankTurnRound != null)
                            {
                                ActorModel3D.SetTankTurnRound(0);
                            }
                        }

                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.setForceDealAni();
                        }

                        break;
                    case ESLGActorState.MOVE:
                    case ESLGActorState.RUN:
                        if (ActorModel3D != null)
                        {
                            Animator.SetBool("idle", false);
                            Animator.SetBool("attack", false);
                            Animator.SetBool("attack_slam", false);
                            Animator.SetBool("move", true);
                            Animator.SetBool("skill", false);
                            Animator.SetBool("death", false);
                            Animator.SetBool("victory", false);
                            // The move speed is the smaller of the entity's speed coefficient and
                            // 1.5. For example, 2.0 becomes 1.5, and 0.8 stays 0.8.
                            FP _MoveStep = (FP)1.5f;
                            Animator.SetFloat("mov_s", (float) TSMath.Min(entity.valocity.Coefficient,_MoveStep));

                            if (ActorModel3D.TankTurnRound != null)
                            {
                                ActorModel3D.SetTankTurnRound(1);
                            }
                        }

                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.move);
                        }

                        break;
                    // Death stops the hurt-tip timer, drops any queued tips, hides shadows, cleans
                    // the unique sfx views and records the hero's attributes. The 3D steps run
                    // only for 3D models, but the removal coroutine is scheduled for both kinds.
                    case ESLGActorState.DEATH:
                        if (ActorModel3D != null)
                        {
                            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, HitTipRepetitionDelayTime);
                            if (Animator != null)
                            {
                                Animator.SetBool("death", true);
                            }

                            if (ActorModel3D.GoShadow != null)
                            {
                                ActorModel3D.GoShadow.SetActive(false);
                            }
                            //清理hp ui的buff状态
                            _m_Contexts.meta.service.I.gameViewService.CleanUniqueSfxViewObj(_m_actorInstanceId);
                            _m_QueueHurtTip.Clear();
                            GetCheckEnumAttr(entity);
                        }

                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.death);
                            for (int i = 0; i < ActorModel2D.staticShadowList.Count; i++)
                            {
                                ActorModel2D.staticShadowList[i].gameObject.SetActive(false);
                            }

                        }

                        // Read by dealCoroutine. Zero means there is no death skill and the view
                        // is removed without waiting.
                        _m_DeathID = entity.actorInstance.ActorLvlRef.DeathSkillId;
                        //延迟后移除,协程操作
                        ALCoroutineDealerMgr.instance.addCoroutine(this);

                        break;
                    case ESLGActorState.SKILL:
                        if (ActorModel3D != null)
                        {
                            Animator.SetBool("idle", false);
                            Animator.SetBool("attack", false);
                            Animator.SetBool("attack_slam", false);
                            Animator.SetBool("move", false);
                            Animator.SetBool("skill", true);
                            Animator.SetBool("death", false);
                            Animator.SetBool("victory", false);
                        }

                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.attack);

                        }
                        break;
                    case ESLGActorState.ATTACK:
                        if (ActorModel3D != null)
                        {
                            if (Animator != null)
                            {
                                Animator.SetBool("idle", false);
                                Animator.SetBool("attack", true);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", false);
                                Animator.SetBool("skill", false);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", false);
                            }
                               
                            if (ActorModel3D.TankTurnRound != null)
                            {
                                ActorModel3D.SetTankTurnRound(0);
                            }
                        }

                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.attack);

                        }
                        break;
                    case ESLGActorState.VICTORY:
                        if (ActorModel3D != null)
                        {
                            if (Animator != null)
                            {
                                Animator.SetBool("idle", false);
                                Animator.SetBool("attack", false);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", false);
                                Animator.SetBool("skill", false);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", true);
                                if (ActorModel3D.TankTurnRound != null)
                                {
                                    ActorModel3D.SetTankTurnRound(0);
                                }
                            }
                        }
                        if (ActorModel2D != null)
                        {
                            ActorModel2D.FSM.Set2DAnimState(Actor2DAnimState.Idle);
                        }
                        break;
                }

            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

         private int _m_DeathID;

        /// <summary>
        /// Run by ALCoroutineDealerMgr after death. With a death skill it waits ActionTime
        /// milliseconds (1500 gives 1.5 s). It then asks for destruction only if the model object
        /// still exists, so a view already torn down during the wait is not destroyed twice.
        /// </summary>
        public IEnumerator dealCoroutine()
        {
            if (_m_DeathID == 0)
            {
                _m_Contexts.meta.service.I.gameViewService.DestroyActorView(_m_actorInstanceId);
            }
            else
            {
                var skillLevel = SkillLevelTable.SkillLevelsByKey(_m_DeathID);
                yield return Yielders.GetWaitForSeconds(skillLevel.ActionTime * 0.001f);
                if (_m_Contexts != null)
                {
                    if (_m_modelGo != null)
                    {
                        _m_Contexts.meta.service.I.gameViewService.DestroyActorView(_m_actorInstanceId);
                    }
                }
            }
        }

        /// <summary>
        /// Removes whichever of the three listeners the entity still has, then cleans the actor's
        /// sfx views. TOWER models are left in place. A hero with _quick false dissolves through
        /// DelayTask before destruction, and everything else is destroyed at once, children
        /// included through the parent.
        /// </summary>
        public void DestroyActorView(bool _quick)
        {
            LogicEntity _logicEntity =
                _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_actorInstanceId);
            if (_logicEntity != null)
            {
                if (_logicEntity.hasActorStateListener)
                {
                    _logicEntity.RemoveActorStateListener(this, true);    
                }
                if (_logicEntity.hasValocityListener)
                {
                    _logicEntity.RemoveValocityListener(this, true);    
                }
                if (_logicEntity.hasActorHpListener)
                {
                    _logicEntity.RemoveActorHpListener(this, true);    
                }
            }
            
            _m_Contexts.meta.service.I.gameViewService.CleanSfxViewObj(_m_actorInstanceId);
            
            if (this._m_ActorType != EnumActorType.TOWER)
            {
                if (_m_ActorType == EnumActorType.HERO && !_quick)
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(_m_DelayTask);
                }
                else
                {
                    if (this._m_modelGo != null)
                    {
                        _m_actorGo = null;
                        UnityEngine.Object.Destroy(this.ModelGo);
                        _m_modelGo = null;
                    }
                }
            }
        }

        /// <summary>
        /// Re-queues itself every frame while its time is positive, calling ActorDeathMelt each
        /// time, and destroys the model once the time runs out. The 0.6 s is set only in the
        /// constructor, so the countdown runs once per view.
        /// </summary>
        private class DelayTask : _IALBaseMonoTask {
            private ActorViewObj _m_Obj;
            private float _m_Time;

            public DelayTask(ActorViewObj _obj)
            {
                _m_Time = 0.6f;
                _m_Obj = _obj;
            }

            public void deal()
            {
                if (_m_Time > 0)
                {
                    _m_Obj.ActorDeathMelt();
                    ALMonoTaskMgr.instance.addNextFrameTask(_m_Obj._m_DelayTask);
                    _m_Time -= Time.deltaTime;
                }
                else
                {
                    if (_m_Obj._m_modelGo != null)
                    {
                        _m_Obj._m_actorGo = null;
                        GameObject.Destroy(_m_Obj.ModelGo);
                        _m_Obj._m_modelGo = null;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the wall's look from its health. It is called once at load and on every hp
        /// change. Dead or non-BUILDING entities are ignored, and so is every call while no 3D model
        /// is there (not loaded yet, or a 2D model); the load's own call shows the current look.
        /// </summary>
        private void CityWallChg(LogicEntity _entity)
        {
            if (_mActorModel3D == null || _entity.isActorDead || _entity.actorInstance.ActorRef.ActorType != EnumActorType.BUILDING)
                return;
            // Wall level is hp divided by WallMaxHp, and a zero max counts as 0. Above 0.7 it
            // shows layer 1, from 0.3 up to and including 0.7 it shows layer 2, and at 0.3 or
            // below it shows layer 3. For example, 500 of 1000 gives 0.5, which is layer 2. Layer
            // 0 is never touched, and at least four layers are needed.
            FP _wallLvl = _entity.actorInstance.Properties.WallMaxHp == (FP)0 ? (FP)0 : _entity.actorHp.Hp / _entity.actorInstance.Properties.WallMaxHp;
            if (_wallLvl > (FP)0.7f)
            {
                if (_mActorModel3D.chgLayerList.Count >= 4)
                {
                    // Toggling happens only when the target layer is not already active, so
                    // repeated hp events within one band cost nothing.
                    if (!_mActorModel3D.chgLayerList[1].activeSelf)
                    {
                        _mActorModel3D.chgLayerList[1].SetActive(true);
                        _mActorModel3D.chgLayerList[2].SetActive(false);
                        _mActorModel3D.chgLayerList[3].SetActive(false);
                    }
                }
            }
            else  if (_wallLvl <= (FP)0.7f && _wallLvl > (FP)0.3f)
            {
                if (_mActorModel3D.chgLayerList.Count >= 4)
                {
                    if (!_mActorModel3D.chgLayerList[2].activeSelf)
                    {
                        _mActorModel3D.chgLayerList[1].SetActive(false);
                        _mActorModel3D.chgLayerList[2].SetActive(true);
                        _mActorModel3D.chgLayerList[3].SetActive(false);
                    }
                }
            }
            else  if (_wallLvl <= (FP)0.3f)
            {
                if (_mActorModel3D.chgLayerList.Count >= 4)
                {
                    if (!_mActorModel3D.chgLayerList[3].activeSelf)
                    {
                        _mActorModel3D.chgLayerList[1].SetActive(false);
                        _mActorModel3D.chgLayerList[2].SetActive(false);
                        _mActorModel3D.chgLayerList[3].SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// The Hp argument is not used. CityWallChg reads the current hp from the entity itself.
        /// </summary>
        public void OnActorHp(LogicEntity _entity, FP Hp)
        {
            CityWallChg(_entity);
        }
        
        /// <summary>
        /// Dissolve progress for ActorDeathMelt. It starts at the field default of 0.
        /// </summary>
        private float _m_CurVale;
        /// <summary>
        /// Speed ratio written to att_s at load.
        /// </summary>
        private float _m_AttackInterval;
        private string _m_Actormat = null;
        private Animator _mAnimator = null;
        private WCGActorRace _mActorModel3D = null;

        private Contexts _m_Contexts;
        private WCGActorModel _mActorModel2D = null;

        private CreateActorViewCallback _m_callback;
        
        private GameObject _m_actorGo;
        private Material _m_LoadMaterial;
        
        /// <summary>
        /// Copied at creation. Values above 1 decide the ignore layer for effect objects.
        /// </summary>
        private int _m_actorBattlegroundID;

        /// <summary>
        /// 创建出来的角色的instanceId
        /// </summary>
        private uint _m_actorInstanceId;
        private DelayTask _m_DelayTask;
        /// <summary>
        /// Copied at creation so that DestroyActorView can pick the teardown path without the logic
        /// entity.
        /// </summary>
        private EnumActorType _m_ActorType;
        private List<ManekiObj> _m_ManekiObj;
        /// <summary>
        /// Sfx ids collected in CreateActorView, used only for preloading.
        /// </summary>
        private List<long> _m_sfxList;
        /// <summary>
        /// Pending hurt tips in arrival order. It is drained by HitTipTask and cleared on death.
        /// </summary>
        private Queue<HurtTipFont> _m_QueueHurtTip;
        private HitTipTask _m_HitTipTask;
        private CheckAttrValue _m_AttributeValue;

        /// <summary>
        /// Empty parent that holds the actor's world pose. Destroying it also removes the prefab
        /// instance under it.
        /// </summary>
        private GameObject _m_modelGo;
        private Transform _m_modleGoTr;

    }
    /// <summary>
    /// Given to CreateActorView and invoked once, at the end of a successful LoadActorCallBack,
    /// with the finished view.
    /// </summary>
    public delegate void CreateActorViewCallback(ActorViewObj _view);
}
