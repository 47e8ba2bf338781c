/*
 * Drives a sprite-based actor built from several layered parts: each ActorComponent pairs its
 * renderers with a WCGSOModel that supplies frames per state and direction, and a WCGSpriteAnim
 * added in Awake plays them. Callers run init to create the speed caches and the state machine,
 * register clips with initAnim under ids they choose, then call playAnim with the same ids to show
 * a state between two directions. Layer, flip, alpha, relation-mask and speed changes are applied
 * across componentList. Named objects in showCompList and the optional Animator give extra on/off
 * and state-machine control.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class WCGActorModel : MonoBehaviour
    {
        /// <summary>
        /// One visual part of the actor; the serialized renderers and model are assigned in the
        /// inspector, while the NonSerialized fields are filled at runtime: actorAnim by Awake and
        /// mask_is_friend by initAnim.
        /// </summary>
        [System.Serializable]
        public class ActorComponent
        {
            public SpriteRenderer actor_renderer;
            public SpriteRenderer mask_renderer;
            public SpriteRenderer shadow_renderer;
            public GameObject ground_renderer;
            public WCGSOModel model;
            /// <summary>
            /// When false, setFlip leaves this part unmirrored.
            /// </summary>
            public bool canFlip = true;

            /// <summary>
            /// Copied from the model in initAnim; setRelation shows the mask only when the
            /// requested relation equals this value, so it stays false until a clip for this part
            /// has been registered.
            /// </summary>
            [System.NonSerialized]
            public bool mask_is_friend = false;
            [System.NonSerialized]
            public WCGSpriteAnim actorAnim = null;
            /// <summary>
            /// Each method that drives it checks it for null first, so a part without a shadow
            /// animator still takes its actor-only updates.
            /// </summary>
            [System.NonSerialized]
            public WCGSpriteAnim shadowAnim = null;
        }

        /// <summary>
        /// An object switched on and off by name through setCompEnable; Init puts it back to
        /// defaultShow.
        /// </summary>
        [System.Serializable]
        public class ShowComponent
        {
            public string compName;
            public bool defaultShow;
            public GameObject go;

            public void Init()
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(go, defaultShow);
            }
        }

        /// <summary>
        /// 存储该ActorModel上的所有组件。
        /// </summary>
        public List<ActorComponent> componentList;

        /// <summary>
        /// 存储该ActorModel上需要控制Active的游戏物体。
        /// </summary>
        public List<ShowComponent> showCompList;

        /// <summary>
        /// 所有静态阴影列表。
        /// </summary>
        public List<SpriteRenderer> staticShadowList;

        /// <summary>
        /// Animator动画脚本。
        /// </summary>
        public Animator animator;

        /// <summary>
        /// 主碰撞盒。
        /// </summary>
        public Collider base_collider;

        /// <summary>
        /// Number of facing directions, read from the enum once; changeAnimSpeed walks this many
        /// direction indexes when rebuilding animation ids.
        /// </summary>
        private static int _g_iDirectCount = System.Enum.GetValues(typeof(BRIDAVEXAnimDirection)).Length;
        /// <summary>
        /// 行动动画速度表，用于将全局速度与各个动作速度进行叠加。
        /// </summary>
        float[] _m_arrAniSpeedArr = null;
        /// <summary>
        /// 当前全局动画播放速度。
        /// </summary>
        float _m_fGlobalSpeed;

        /// <summary>
        /// 模型控制状态部分。
        /// </summary>
        WCGBasicActorFSM _m_sFsm = null;
        /// <summary>
        /// Null until init creates the state machine, and null again after discard.
        /// </summary>
        public WCGBasicActorFSM FSM
        {
            get { return _m_sFsm; }
        }

        /// <summary>
        /// 模型初始化。
        /// </summary>
        public void init()
        {
            // One cached speed slot per ESLGActorState value, indexed by casting the state to int.
            // Every slot and the global speed start at -1, so any first speed other than -1
            // differs from the cache and is applied by changeAnimSpeed.
            int _animType_count = GarvaFen.ALCommon.getEnumCount(typeof(ESLGActorState));
            _m_arrAniSpeedArr = new float[_animType_count];
            for (int _c_index = 0; _c_index < _m_arrAniSpeedArr.Length; ++_c_index)
            {
                _m_arrAniSpeedArr[_c_index] = -1.0f;
            }

            _m_fGlobalSpeed = -1.0f;

            // The state machine receives this model and starts facing DOWN; it must exist before
            // FSM is read.
            _m_sFsm = new WCGBasicActorFSM(this, BRIDAVEXAnimDirection.DOWN);
        }

        /// <summary>
        /// Gives each part that has both a model and an actor renderer a WCGSpriteAnim on the
        /// renderer's object, unless one is already assigned; parts without a model get none and
        /// are skipped by initAnim and playAnim.
        /// </summary>
        void Awake()
        {
            for (int _i = 0; _i < componentList.Count; ++_i)
            {
                ActorComponent _component = componentList[_i];
                if (null == _component || null == _component.model)
                    continue;

                if (null != _component.actor_renderer)
                {
                    if (null == _component.actorAnim)
                    {
                        _component.actorAnim = _component.actor_renderer.gameObject.AddComponent<WCGSpriteAnim>();
                    }
                }
            }
        }

        /// <summary>
        /// 刷新模型上所有控制游戏物体active的属性。
        /// </summary>
        public void initShow()
        {
            // Null entries are skipped; each remaining entry is reset to its defaultShow state.
            for (int _i = 0; _i < showCompList.Count; ++_i)
            {
                ShowComponent _component = showCompList[_i];
                if (null == _component)
                    continue;

                _component.Init();
            }
        }

        /// <summary>
        /// 模型摧毁时调用。
        /// </summary>
        public void discard()
        {
            // Lets the state machine release itself, then drops the reference so a second call
            // does nothing.
            if (null != _m_sFsm)
            {
                _m_sFsm.discard();
            }
            _m_sFsm = null;
        }

        /// <summary>
        /// 修改显示用的层级，通常用于内城时的层级修改。
        /// </summary>
        /// <param name="_layer">角色模型层级。</param>
        /// <param name="_shadowLayer">角色阴影层级。</param>
        /// <param name="_colliderLayer">角色碰撞层级。</param>
        public void setLayer(int _layer, int _shadowLayer, int _colliderLayer)
        {
            if (null != this.gameObject)
            {
                this.gameObject.layer = _layer;
            }

            // Actor, mask and ground objects take the model layer, shadow renderers and static
            // shadows take the shadow layer, and only the main collider's object takes the
            // collider layer, which lets drawing and hit testing sit on different layers.
            ActorComponent _component = null;
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];

                if (null != _component.actor_renderer)
                {
                    _component.actor_renderer.gameObject.layer = _layer;
                }

                if (null != _component.mask_renderer)
                {
                    _component.mask_renderer.gameObject.layer = _layer;
                }

                if (null != _component.shadow_renderer)
                {
                    _component.shadow_renderer.gameObject.layer = _shadowLayer;
                }

                if (null != _component.ground_renderer)
                {
                    _component.ground_renderer.layer = _layer;
                }
            }

            SpriteRenderer _static_shadow = null;
            for (int i = 0; i < staticShadowList.Count; ++i)
            {
                _static_shadow = staticShadowList[i];
                if (null != _static_shadow)
                {
                    _static_shadow.gameObject.layer = _shadowLayer;
                }
            }

            if (null != base_collider && null != base_collider.gameObject)
            {
                base_collider.gameObject.layer = _colliderLayer;
            }
        }

        /// <summary>
        /// 将模型隐藏。
        /// </summary>
        public void hideModel()
        {
            if (null != this.gameObject)
            {
                // The root object goes to layer 20 while the parts, static shadows and collider go
                // to WCG_C_LAYER_IGNORE; only layers change and nothing is deactivated, so
                // setLayer assigns visible layers to the same objects again.
                this.gameObject.layer = 20;
            }

            ActorComponent _component = null;
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];

                if (null != _component.actor_renderer)
                {
                    _component.actor_renderer.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
                }

                if (null != _component.mask_renderer)
                {
                    _component.mask_renderer.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
                }

                if (null != _component.shadow_renderer)
                {
                    _component.shadow_renderer.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
                }

                if (null != _component.ground_renderer)
                {
                    _component.ground_renderer.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
                }
            }

            SpriteRenderer _static_shadow = null;
            for (int i = 0; i < staticShadowList.Count; ++i)
            {
                _static_shadow = staticShadowList[i];
                if (null != _static_shadow)
                {
                    _static_shadow.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
                }
            }

            if (null != base_collider && null != base_collider.gameObject)
            {
                base_collider.gameObject.layer = WCGResCommon.WCG_C_LAYER_IGNORE;
            }
        }

        /// <summary>
        /// 设置是否地表显示。
        /// </summary>
        public void setGroundShow(bool _isShouldShow)
        {
            // Works on the ground objects' active state, which hideModel and setLayer do not
            // touch.
            for (int i = 0; i < componentList.Count; i++)
            {
                var _component = componentList[i];
                if (null != _component.ground_renderer)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(_component.ground_renderer, _isShouldShow);
                }
            }
        }

        /// <summary>
        /// 初始化动画。
        /// </summary>
        /// <param name="_animId">动画的id。由 (channel<<16)|idx 组成。</param>
        /// <param name="_type">动画的类型，例如walk, attack, idle</param>
        /// <param name="_direction">动画的方向。静态动画中将会忽略此参数</param>
        /// <param name="_isLoop">动画是否需要循环。</param>
        public void initAnim(long _animId, ESLGActorState _type, BRIDAVEXAnimDirection _direction, bool _isLoop)
        {
            ActorComponent _component = null;
            WCGAnim _anim = null;
            // Registers on each part's sprite animator, under the given id, the frames its model
            // holds for this state and direction. Parts whose model has no clip for that pair are
            // skipped and get nothing under the id. A clip marked forceLoop by the model loops
            // even when _isLoop is false.
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];
                if (null == _component || null == _component.model)
                    continue;

                _anim = _component.model.GetAnim(_type, _direction);
                if (null == _anim)
                {
                    continue;
                }

                // Only parts that have a clip for this state and direction take the model's value
                // here.
                _component.mask_is_friend = _component.model.mask_is_friend;
                if (null != _component.actorAnim)
                {
                    _component.actorAnim.AddAnimation(_animId, _anim.frameTime, _anim.spriteList, _isLoop || _anim.forceLoop);
                }
            }
        }

        /// <summary>
        /// 播放动画。
        /// </summary>
        /// <param name="_animId">动画播放的id。 </param>
        /// <param name="_type">动画播放的类型.</param>
        /// <param name="_srcDir">四个方向动画的起始方向。</param>
        /// <param name="_tarDir">四个方向动画的结束方向。用于生成过度帧，并不再推荐使用。</param>
        public void playAnim(long _animId, ESLGActorState _type, BRIDAVEXAnimDirection _srcDir, BRIDAVEXAnimDirection _tarDir)
        {
            ActorComponent _component = null;
            WCGAnimFade _gut_anim = null;
            // For each part, asks the model for a fade entry between the two directions and passes
            // its frameSprite to both the actor and the shadow animator under the same id; when
            // the model has none, Play is still called with the id and null instead of being
            // skipped.
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];
                if (null == _component || null == _component.model)
                    continue;

                _gut_anim = _component.model.GetAnimFate(_type, _srcDir, _tarDir);
                if (null != _gut_anim)
                {
                    if (null != _component.actorAnim)
                    {
                        _component.actorAnim.Play(_animId, _gut_anim.frameSprite);
                    }

                    if (null != _component.shadowAnim)
                    {
                        _component.shadowAnim.Play(_animId, _gut_anim.frameSprite);
                    }
                }
                else
                {
                    if (null != _component.actorAnim)
                    {
                        _component.actorAnim.Play(_animId, null);
                    }

                    if (null != _component.shadowAnim)
                    {
                        _component.shadowAnim.Play(_animId, null);
                    }
                }
            }
        }

        /// <summary>
        /// 设置翻转。目前支持xy的翻转，但是考虑到单个模型上个体的X形成原因，所以Y暂留。
        /// </summary>
        /// <param name="_flipX">X翻转</param>
        /// <param name="_flipY">Y翻转，暂用不上</param>
        public void setFlip(bool _flipX, bool _flipY)
        {
            ActorComponent _component = null;
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];

                // Null parts and parts with canFlip false are left as they are; _flipY is not
                // used.
                if (null == _component || false == _component.canFlip)
                    continue;

                if (null != _component.actorAnim)
                {
                    _component.actorAnim.flipX = _flipX;
                }

                if (null != _component.shadowAnim)
                {
                    _component.shadowAnim.flipX = _flipX;
                }
            }
        }

        /// <summary>
        /// 对行动动画统一修改指定行动动画的播放速度。
        /// </summary>
        /// <param name="_animType">需要修改的行动动画指定行动类型</param>
        /// <param name="_speed">播放速度</param>
        public void changeAnimSpeed(ESLGActorState _animType, float _speed)
        {
            // Requires init to have run, since the cache array is created there. A change smaller
            // than 0.001 from the cached value is ignored; otherwise the value is stored and sent
            // for every direction. Example: a cached -1 and a new speed of 1.5 differ by 2.5, so
            // the speed goes to the ids built from this state and direction indexes 0 to
            // _g_iDirectCount-1.
            float _preValue = _m_arrAniSpeedArr[(int)_animType];
            if (Math.Abs(_preValue - _speed) < 0.001f)
            {
                return;
            }
            _m_arrAniSpeedArr[(int)_animType] = _speed;

            for (int _c_dir = 0; _c_dir < _g_iDirectCount; _c_dir++)
            {
                // Speed is addressed by this merged id, so a clip registered in initAnim under any
                // other id is not reached by this loop.
                long _c_aniId = GarvaFen.ALCommon.mergeInt((int)_animType, _c_dir);
                for (int _c_comp_idx = 0; _c_comp_idx < componentList.Count; ++_c_comp_idx)
                {
                    ActorComponent _c_comp = componentList[_c_comp_idx];
                    if (null != _c_comp.actorAnim)
                    {
                        _c_comp.actorAnim.changeSpeed(_c_aniId, _speed);
                    }

                    if (null != _c_comp.shadowAnim)
                    {
                        _c_comp.shadowAnim.changeSpeed(_c_aniId, _speed);
                    }
                }
            }
        }

        /// <summary>
        /// 修改动画播放的整体速率。
        /// </summary>
        public void changeAnimSpeed(float _speed)
        {
            // Cached apart from the per-state speeds and compared with the same 0.001 tolerance;
            // after init the cache is -1, so any other first value goes to each part's actor and
            // shadow animators.
            if (Math.Abs(_m_fGlobalSpeed - _speed) < 0.001f)
            {
                return;
            }
            _m_fGlobalSpeed = _speed;

            for (int _c_comp_idx = 0; _c_comp_idx < componentList.Count; ++_c_comp_idx)
            {
                ActorComponent _c_comp = componentList[_c_comp_idx];
                if (null != _c_comp.actorAnim)
                {
                    _c_comp.actorAnim.chengeGlobalSpeed(_speed);
                }

                if (null != _c_comp.shadowAnim)
                {
                    _c_comp.shadowAnim.chengeGlobalSpeed(_speed);
                }
            }
        }
        /// <summary>
        /// 设置角色的Alpha值。
        /// </summary>
        /// <param name="_alpha">Alpha值</param>
        public void setAlpha(float _alpha)
        {
            // Only actor and mask renderers change alpha; shadow renderers, static shadows and
            // ground objects keep theirs.
            ActorComponent _component = null;
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];
                if (null != _component.actor_renderer)
                {
                    _setAlpha(_component.actor_renderer, _alpha);
                }

                if (null != _component.mask_renderer)
                {
                    _setAlpha(_component.mask_renderer, _alpha);
                }
            }
        }

        /// <summary>
        /// 是否友方控制。关联Mask控制。
        /// </summary>
        /// <param name="_friend">是否友方。</param>
        public void setRelation(bool _friend)
        {
            ActorComponent _component = null;
            for (int i = 0; i < componentList.Count; ++i)
            {
                _component = componentList[i];
                if (null != _component.mask_renderer)
                {
                    // Example: a mask whose mask_is_friend is true is shown for setRelation(true)
                    // and hidden for setRelation(false); one still false is shown only for
                    // setRelation(false).
                    GarvaFen.ALUGUICommon.setGameObjEnable(_component.mask_renderer.gameObject, (_friend == _component.mask_is_friend));
                }
            }
        }

        /// <summary>
        /// 触发器的动画。
        /// </summary>
        public void setTrigger(string _trigger)
        {
            // Both Animator calls do nothing when no animator is assigned.
            if (null != animator)
            {
                animator.SetTrigger(_trigger);
            }
        }

        /// <summary>
        /// 设置动画状态机内参数的值。
        /// </summary>
        /// <param name="_int">参数的名字。</param>
        public void setInt(string _int, int _value)
        {
            if (null != animator)
            {
                animator.SetInteger(_int, _value);
            }
        }

        /// <summary>
        /// 设置某个控制Active状态的游戏物体在指定状态下是否显示。
        /// </summary>
        /// <param name="_name">游戏物体名称。</param>
        /// <param name="_show">是否显示。</param>
        public void setCompEnable(string _name, bool _show)
        {
            // A null or empty name does nothing. Every entry whose compName matches is set, so
            // entries sharing a name switch together, and a name with no match changes nothing.
            if (string.IsNullOrEmpty(_name))
                return;

            for (int i = 0; i < showCompList.Count; ++i)
            {
                ShowComponent _component = showCompList[i];
                if (null == _component)
                    continue;

                if (_name.Equals(_component.compName))
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(_component.go, _show);
                }
            }
        }
        /// <summary>
        /// Color is a struct, so the renderer's color is copied into this reusable field, changed,
        /// and written back; setting the alpha on the property directly would not compile.
        /// </summary>
        private Color _m_tmpC = new Color();
        protected void _setAlpha(SpriteRenderer _spriteRender, float _alpha)
        {
            if (null == _spriteRender)
                return;

            _m_tmpC = _spriteRender.color;
            _m_tmpC.a = _alpha;
            _spriteRender.color = _m_tmpC;
        }
    }
}
