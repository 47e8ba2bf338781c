/*
 * Keeps one battle's Unity-side objects in dictionaries keyed by instance id: actor views, bullet
 * views, life bars and each actor's attached effect list. View systems call in with logic entities
 * or ids. Each update looks its object up and does nothing when the object is missing or its
 * GameObject is null, so calls arriving before creation finishes or after destruction are ignored.
 * Initialize resets the maps for a battle and TearDown destroys whatever remains.
 */
using System.Collections.Generic;
using Entitas;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGBattle.View
{
    /// <summary>
    /// 战斗的表现层服务: 按实例id管理角色、子弹和血条的表现对象, 视图系统通过它创建、刷新和销毁它们
    /// </summary>
    public sealed class UnityGameView : IGameView, IInitializeSystem, ITearDownSystem
    {
        private readonly Contexts _m_Contexts;
        /// <summary>
        /// Entries appear only when the creation callback fires, so the map holds finished views.
        /// </summary>
        private readonly Dictionary<uint, ActorViewObj> _m_dicActorView = new Dictionary<uint, ActorViewObj>();
        /// <summary>
        /// Bullets are keyed by int ids, actors and life bars by uint ids.
        /// </summary>
        private readonly Dictionary<int, BulletViewObj> _m_dicBulletView = new Dictionary<int, BulletViewObj>();
        private readonly Dictionary<uint, LifeBarViewObj> _m_dicLifeBar = new Dictionary<uint, LifeBarViewObj>();
        /// <summary>
        /// 角色身上挂着的特效(招财等), 角色死亡或销毁时清理
        /// </summary>
        private readonly Dictionary<uint, List<ManekiObj>> _m_dicActorSfx = new Dictionary<uint, List<ManekiObj>>();
        /// <summary>
        /// First audio id for the current language, passed to each actor view; stays 0 when the
        /// battle has no view.
        /// </summary>
        private int _m_languageAudioFirstId;

        public UnityGameView(Contexts _contexts)
        {
            _m_Contexts = _contexts;
        }

        /// <summary>
        /// 已创建完成的角色表现数量(加载进度用)
        /// </summary>
        public int ActorCount
        {
            get { return _m_dicActorView.Count; }
        }

        public void Initialize()
        {
            // Cleared so a reused instance starts each battle empty.
            _m_dicActorView.Clear();
            _m_dicBulletView.Clear();
            _m_dicLifeBar.Clear();
            _m_dicActorSfx.Clear();
            _m_languageAudioFirstId = 0;
            if (_m_Contexts.logic.hasBattle && _m_Contexts.logic.battle.HasView)
            {
                // The language table is read only when the battle shows views.
                _m_languageAudioFirstId = GuildLanguageIndexTable.GuildLanguageIndexsByKey((int)Singleton<SettingMgr>.instance.Language).AudioFirstId;
            }
        }

        public void TearDown()
        {
            // Destroys every remaining view and bar, then empties all maps so nothing refers to
            // destroyed objects.
            foreach (var _view in _m_dicActorView.Values)
            {
                _view.DestroyActorView(true);
            }
            foreach (var _view in _m_dicBulletView.Values)
            {
                _view.DestroyBulletView();
            }
            foreach (var _bar in _m_dicLifeBar.Values)
            {
                _bar.DestroyLifeBar();
            }
            _m_dicActorView.Clear();
            _m_dicBulletView.Clear();
            _m_dicLifeBar.Clear();
            _m_dicActorSfx.Clear();
        }

        public void CreateActorView(uint _actorInstId)
        {
            var _obj = new ActorViewObj(_m_Contexts);
            // The view registers itself through the callback under its own ActorInstanceId. Until
            // then ActorCount excludes it and every update for that id is ignored.
            _obj.CreateActorView(_actorInstId, _m_languageAudioFirstId, _view => _m_dicActorView[_view.ActorInstanceId] = _view);
        }

        public void DestroyActorView(uint _actorInstId)
        {
            ActorViewObj _view;
            // Removed from the map before destruction; unknown ids do nothing.
            if (_m_dicActorView.TryGetValue(_actorInstId, out _view))
            {
                _m_dicActorView.Remove(_actorInstId);
                _view.DestroyActorView(false);
            }
        }

        public void ActorViewSetRotation(float _rotationY, uint _actorInstance)
        {
            ActorViewObj _view;
            if (_m_dicActorView.TryGetValue(_actorInstance, out _view) && _view.ModelTr != null)
            {
                // Sets only the yaw; x and z rotation become 0.
                _view.ModelTr.rotation = Quaternion.Euler(0, _rotationY, 0);
            }
        }

        /// <summary>
        /// 角色身上常驻的特效: 取角色表现已挂上的特效列表, 以便之后清理
        /// </summary>
        public void PreloadActorSfxView(uint _actorInstId)
        {
            ActorViewObj _view;
            if (_m_dicActorView.TryGetValue(_actorInstId, out _view) && _view.ManekiObjList != null)
            {
                // Replaces any list stored earlier for this id. Nothing is stored when the view or
                // its list is missing.
                _m_dicActorSfx[_actorInstId] = _view.ManekiObjList;
            }
        }

        public void CleanSfxViewObj(uint _actorInstId)
        {
            // Discards the effects, then forgets the entry.
            CleanUniqueSfxViewObj(_actorInstId);
            _m_dicActorSfx.Remove(_actorInstId);
        }

        /// <summary>
        /// Discards the effects but keeps the now empty list registered for the id.
        /// </summary>
        public void CleanUniqueSfxViewObj(uint _actorInstId)
        {
            List<ManekiObj> _list;
            if (!_m_dicActorSfx.TryGetValue(_actorInstId, out _list))
                return;
            for (var i = 0; i < _list.Count; i++)
            {
                // Null entries are skipped.
                if (_list[i] != null)
                {
                    _list[i].forceDiscard();
                }
            }
            _list.Clear();
        }

        public void Actor2DModeStateUpdate()
        {
            // Advances the 2D model state machine of every actor that has one.
            foreach (var _view in _m_dicActorView.Values)
            {
                if (_view.ActorModel2D != null)
                {
                    _view.ActorModel2D.FSM.deal();
                }
            }
        }

        public void CreateLifeBarView(LogicEntity _e)
        {
            var _actor = _e.actorInstance;
            var _actorRef = ActorTable.ActorsByKey(_actor.ActorRef.Id);
            var _actorLvlRef = ActorLvlTable.ActorLvlsByKey(_actor.ActorRef.Id);
            // The attacker side shows as SELF and every other side as ENEMY.
            var _relation = _actor.Comp == Comp.Attacker ? BRIDAVEXRelationType.SELF : BRIDAVEXRelationType.ENEMY;
            var _bar = new LifeBarViewObj();
            // The bar starts at the current fill; SP counts as 0 when the entity has no SP
            // component.
            _bar.CreateLifeBar(_actorRef, _actorLvlRef, _relation, HpRate(_e), SpRate(_e.hasActorSp ? _e.actorSp.Sp : (FP)0));
            _m_dicLifeBar[_actor.InstanceId] = _bar;
        }

        private static float HpRate(LogicEntity _e)
        {
            var _maxHp = _e.actorInstance.Properties.GetPropertiesVale(EnumAttribute.hp);
            // Example: max HP 2000 with HP 500 gives 0.25. A max of 0 or a missing HP component
            // gives 0, so no division by zero occurs.
            return _maxHp == (FP)0 || !_e.hasActorHp ? 0f : (float)(_e.actorHp.Hp / _maxHp);
        }

        private static float SpRate(FP _sp)
        {
            var _maxSp = GeneralTable.Instance.HeroAngerMaxValue;
            // Example: SP 50 with a maximum of 100 gives 0.5, and a maximum of 0 gives 0.
            return _maxSp == 0 ? 0f : (float)_sp / _maxSp;
        }

        /// <summary>
        /// 血条跟随角色头顶: 头顶的世界坐标换算到屏幕
        /// </summary>
        public void UpdateLifeBarPos(LogicEntity _logicEntity)
        {
            LifeBarViewObj _bar;
            ActorViewObj _view;
            var _id = _logicEntity.actorInstance.InstanceId;
            // Needs both the bar and the actor's GameObject.
            if (!_m_dicLifeBar.TryGetValue(_id, out _bar) || _bar.ActorLifeBarGo == null)
                return;
            if (!_m_dicActorView.TryGetValue(_id, out _view) || _view.ActorGo == null)
                return;
            var _camera = WCGCameraController.instance.controlCamera;
            if (_camera == null)
                return;
            var _head = _view.ActorGo.transform.position + new Vector3(0, _logicEntity.actorInstance.ActorRef.HeadHeight, 0);
            // Converting to Vector2 drops the depth, and the bar's own offset is then added in
            // screen space.
            Vector2 _screen = _camera.WorldToScreenPoint(_head);
            _bar.ActorLifeBarGo.position = _screen + _bar.BloodBar.vOffset;
        }

        public void UpdateActorSp(LogicEntity _logicEntity, FP _sp)
        {
            LifeBarViewObj _bar;
            if (_m_dicLifeBar.TryGetValue(_logicEntity.actorInstance.InstanceId, out _bar) && _bar.BloodBar != null)
            {
                _bar.BloodBar.RefreshSpBarValue(SpRate(_sp));
            }
        }

        public void UpdateActorHp(LogicEntity _logicEntity, FP _hp)
        {
            LifeBarViewObj _bar;
            if (_m_dicLifeBar.TryGetValue(_logicEntity.actorInstance.InstanceId, out _bar) && _bar.BloodBar != null)
            {
                _bar.BloodBar.RefreshHpBarValue(HpRate(_logicEntity));
            }
        }

        /// <summary>
        /// 血条上的BUFF图标: 角色身上的BUFF有哪些增减益类型, 就按图标表的顺序显示这些类型的图标
        /// </summary>
        public void UpdateLifeBarBuff(LogicEntity _logicEntity)
        {
            LifeBarViewObj _bar;
            if (!_m_dicLifeBar.TryGetValue(_logicEntity.actorInstance.InstanceId, out _bar) || _bar.BloodBar == null)
                return;
            // The set removes duplicate types: buffs of types A, A and B give {A, B}.
            var _types = new HashSet<EnumBuffAdditionType>();
            foreach (var _buffId in _logicEntity.buffManage.BuffDic.Keys)
                _types.Add(BuffTable.BuffsByKey((int)_buffId).BuffAdditionType);
            var _icons = new List<BuffIcon>();
            // Walks the icon table in order, so icons appear in table order. Every icon whose type
            // is present is shown, including several for one type.
            for (int i = 0; i < BuffIconTable.Count; i++)
            {
                if (_types.Contains(BuffIconTable.BuffIcons(i).BuffIconAdditionType))
                    _icons.Add(BuffIconTable.BuffIcons(i));
            }
            _bar.BloodBar.RefreshBuffIcon(_icons);
        }

        public void DestroyLifeBar(LogicEntity logicEntity)
        {
            LifeBarViewObj _bar;
            var _id = logicEntity.actorInstance.InstanceId;
            // Removed from the map first, then destroyed; unknown ids do nothing.
            if (_m_dicLifeBar.TryGetValue(_id, out _bar))
            {
                _m_dicLifeBar.Remove(_id);
                _bar.DestroyLifeBar();
            }
        }

        public void HideLifeBar(uint _instanceId)
        {
            LifeBarViewObj _bar;
            if (_m_dicLifeBar.TryGetValue(_instanceId, out _bar) && _bar.ActorLifeBarGo != null)
            {
                // 与新建的血条一样移出屏幕
                _bar.ActorLifeBarGo.transform.localPosition = new Vector3(10000, 0, 0);
            }
        }

        public void UpdateActorViewPosition(LogicEntity logicEntity)
        {
            ActorViewObj _view;
            if (_m_dicActorView.TryGetValue(logicEntity.actorInstance.InstanceId, out _view) && _view.ActorGo != null)
            {
                var _pos = logicEntity.position.value;
                // The logic position is 2D: x maps to world x and y to world z, with height fixed
                // at 0.
                _view.ActorGo.transform.position = new Vector3((float)_pos.x, 0, (float)_pos.y);
                // The bar is repositioned with every actor move.
                UpdateLifeBarPos(logicEntity);
            }
        }

        public void UpdateActorViewDirection(LogicEntity logicEntity)
        {
            ActorViewObj _view;
            if (_m_dicActorView.TryGetValue(logicEntity.actorInstance.InstanceId, out _view) && _view.ModelTr != null)
            {
                var _dir = logicEntity.direction;
                // The direction's height is dropped, so actors turn only around the vertical axis;
                // a zero direction keeps the last rotation.
                var _forward = new Vector3((float)_dir.x, 0, (float)_dir.z);
                if (_forward != Vector3.zero)
                {
                    _view.ModelTr.rotation = Quaternion.LookRotation(_forward);
                }
            }
        }

        public void UpdateBulletViewDirection(LogicEntity logicEntity)
        {
            BulletViewObj _view;
            if (_m_dicBulletView.TryGetValue(logicEntity.bulletInstance.InstanceId, out _view) && _view.BulletGo != null)
            {
                var _dir = logicEntity.direction;
                // Bullets keep the full 3D direction, so they can pitch as well.
                var _forward = new Vector3((float)_dir.x, (float)_dir.y, (float)_dir.z);
                if (_forward != Vector3.zero)
                {
                    _view.BulletTr.rotation = Quaternion.LookRotation(_forward);
                }
            }
        }

        public void UpdateBulletViewPosition(LogicEntity logicEntity)
        {
            BulletViewObj _view;
            if (_m_dicBulletView.TryGetValue(logicEntity.bulletInstance.InstanceId, out _view) && _view.BulletGo != null)
            {
                // Uses PosV3, unlike actors, so bullets keep their height.
                var _pos = logicEntity.position.PosV3;
                _view.BulletTr.position = new Vector3((float)_pos.x, (float)_pos.y, (float)_pos.z);
            }
        }

        public void CreateBulletView(BulletInstanceComponent _com)
        {
            var _obj = new BulletViewObj(_m_Contexts);
            // Same self-registration as actors, keyed by BulletInstanceId.
            _obj.CreateBulletView(_com, _view => _m_dicBulletView[_view.BulletInstanceId] = _view);
        }

        public void DestroyBulletView(int _bulletInstId)
        {
            BulletViewObj _view;
            if (_m_dicBulletView.TryGetValue(_bulletInstId, out _view))
            {
                _m_dicBulletView.Remove(_bulletInstId);
                _view.DestroyBulletView();
            }
        }

        public void WoundView(int DamageValue, uint AttackInstanceId, uint InjuredInstanceId, BRIDAVEXSpecialHurtTipType HurtTipType)
        {
            ActorViewObj _view;
            if (_m_dicActorView.TryGetValue(InjuredInstanceId, out _view))
            {
                // Shows the damage as text on the injured actor; ignored when that actor has no
                // view.
                _view.AddHurtTip(HurtTipType, DamageValue.ToString());
            }
        }

        /// <summary>
        /// 英雄层级变化: 角色表现缩放到给定大小
        /// </summary>
        public void ActorHierarchyChg(uint _instance, int _layer, float _scale)
        {
            ActorViewObj _view;
            if (_m_dicActorView.TryGetValue(_instance, out _view) && _view.ModelTr != null)
            {
                // Scales uniformly, so 1.2 makes the model 20 percent larger on every axis.
                _view.ModelTr.localScale = Vector3.one * _scale;
            }
        }
    }
}
