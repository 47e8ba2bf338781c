/*
 * Controls a mesh-based actor's facing, its display layers and child objects toggled by name. The
 * current angle is kept in _m_qCurQuaternion and applied either to the actor's own transform or to
 * a separately chosen transform. setRotation snaps to an angle, while setDestRotation starts a
 * turn that Update eases toward its target each frame. Layer changes walk chgLayerList, which
 * SetComponentInfo can fill from the hierarchy through the inspector context menu.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class WCGActorRace : MonoBehaviour
    {
        #region models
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
        /// When set, rotation is written to this transform instead of the actor's own.
        /// </summary>
        private Transform _m_tRotateTrans = null;
        private Quaternion _m_qCurQuaternion;

        /// <summary>
        /// 所有需要控制显示状态的控件。
        /// </summary>
        public List<ShowComponent> showCompList;

        private Quaternion initRotation;
        private Quaternion destRotation;
        /// <summary>
        /// Progress of the current turn; a value equal to rotateTime means no turn is running.
        /// </summary>
        private float time;

        public List<GameObject> chgLayerList;
        public Animator animator;
        public float rotateTime = 1;
        #endregion
        public SkinnedMeshRenderer TankTurnRound;
        public SkinnedMeshRenderer ActorMeshRenderer;
        public GameObject GoShadow;

        private void OnEnable()
        {
            // Enabling ends any running turn and snaps to initRotation, which is the start of the
            // last turn or the last snapped angle.
            time = rotateTime;
            setRotation(initRotation);
        }

        private void Update()
        {
            if (time < rotateTime)
            {
                // Progress grows five times faster than real time. Example: with rotateTime 1 at
                // 60 frames per second it adds about 0.083 per frame, so a turn takes about 12
                // frames, and the Min clamp makes the last step land exactly on destRotation.
                time += Time.deltaTime*5;
                time = Mathf.Min(time, rotateTime);
                _setRotation(Quaternion.Lerp(initRotation, destRotation, time / rotateTime));
            }
        }

        /// <summary>
        /// 刷新模型上所有控制游戏物体active的属性。
        /// </summary>
        public void initShow()
        {
            for (int _i = 0; _i < showCompList.Count; ++_i)
            {
                ShowComponent _component = showCompList[_i];
                if (null == _component)
                    continue;

                _component.Init();
            }
        }

        /// <summary>
        /// 重置选择对象。
        /// </summary>
        public void resetRotateTrans()
        {
            setRotateTrans(null);
        }

        /// <summary>
        /// 设置旋转对象。
        /// </summary>
        /// <param name="_trans">需要进行旋转的对象。</param>
        public void setRotateTrans(Transform _trans)
        {
            _m_tRotateTrans = _trans;

            // With a target, the actor's own rotation is cleared to identity and the current angle
            // moves to the target; clearing the target puts the current angle back on the actor
            // itself, so the facing carries over either way.
            if (null != _m_tRotateTrans)
            {
                if (null != this.transform)
                {
                    this.transform.rotation = Quaternion.identity;
                }
                _setRotation(_m_qCurQuaternion);
            }
            else if (null != this.transform)
            {
                this.transform.rotation = _m_qCurQuaternion;
            }
        }

        public void SetTankTurnRound(float _vale)
        {
            // Writes the value to the _U_Speed property of the renderer's first material.
            TankTurnRound.materials[0].SetFloat("_U_Speed", _vale);
        }

        /// <summary>
        /// 设置组件active状态
        /// </summary>
        /// <param name="_name">当前组件名，例如操作目标上的UI,则输入 UI </param>
        /// <param name="_show">是否显示</param>
        public void setCompEnable(string _name, bool _show)
        {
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
        /// 设置旋转角度
        /// </summary>
        /// <param name="_rotation">旋转角度</param>
        public void setRotation(Quaternion _rotation)
        {
            // Ends any running turn and makes the start, destination and current angle equal.
            time = rotateTime;
            initRotation = destRotation = _rotation;
            _m_qCurQuaternion = _rotation;
            {
                if (null != _m_tRotateTrans)
                {
                    _m_tRotateTrans.rotation = _m_qCurQuaternion;
                }
                else
                {
                    transform.rotation = _m_qCurQuaternion;
                }
            }
        }

        /// <summary>
        /// 获取当前旋转角度
        /// </summary>
        public Quaternion getRotation()
        {
            return _m_qCurQuaternion;
        }

        public Quaternion getDestRotation()
        {
            return destRotation;
        }

        public void setDestRotation(Quaternion _rotation)
        {
            // Starts a new turn from wherever the model faces now, including partway through a
            // previous turn.
            time = 0;
            initRotation = _m_qCurQuaternion;
            destRotation = _rotation;
        }

        /// <summary>
        /// 将模型隐藏。
        /// </summary>
        public void hideModel()
        {
            for (int i = 0; i < chgLayerList.Count; ++i)
            {
                var _component = chgLayerList[i];
                if (null != _component)
                {
                    // Only objects listed in chgLayerList move, and none are deactivated.
                    _component.layer = 20;
                }
            }
        }

        /// <summary>
        /// 设置模型显示的层级
        /// </summary>
        /// <param name="_layer">需要刷新的层级。</param>
        public void setLayer(int _layer)
        {
            for (int i = 0; i < chgLayerList.Count; ++i)
            {
                var _component = chgLayerList[i];
                if (null != _component)
                {
                    _component.layer = _layer;
                }
            }
        }

        protected void _setRotation(Quaternion _rotation)
        {
            _m_qCurQuaternion = _rotation;

            if (null != _m_tRotateTrans)
            {
                _m_tRotateTrans.rotation = _m_qCurQuaternion;
            }
            else
            {
                transform.rotation = _m_qCurQuaternion;
            }
        }

        [ContextMenu("SetComponentInfo")]
        public void SetComponentInfo()
        {
            // Replaces the list with this object and each active descendant, since
            // GetComponentsInChildren without arguments includes the object itself and skips
            // inactive children.
            chgLayerList.Clear();
            var trans = GetComponentsInChildren<Transform>();
            foreach (var t in trans)
            {
                chgLayerList.Add(t.gameObject);
            }
        }
    }
}
