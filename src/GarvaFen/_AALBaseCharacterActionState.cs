/*
 * Base for creature states driven by a sequence of timed actions. The clock starts when the state
 * is constructed and runs at _m_fActionSpeed. _getCurActionCount works out how many actions have
 * not yet finished, and canBlend reads the current one. Subclasses decide transitions in
 * checkState and changeToState.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 生物动作状态基类
    /// 状态持有要依次执行的动作，动作按速度计时，全部完成后动作数为0
    /// </summary>
    public abstract class _AALBaseCharacterActionState : _AALBaseCharacterState
    {
        private float _m_fActionSpeed;
        private List<ALSOCreatureActionInfo> _m_lActionList;
        private float _m_fStartTime;

        protected _AALBaseCharacterActionState(_AALBasicCreatureControl _creature)
            : this(_creature, 1f, new List<ALSOCreatureActionInfo>())
        {
        }

        protected _AALBaseCharacterActionState(_AALBasicCreatureControl _creature, float _actionSpeed, ALSOCreatureActionInfo _relateAction)
            : this(_creature, _actionSpeed, new List<ALSOCreatureActionInfo>())
        {
            if (null != _relateAction)
                _m_lActionList.Add(_relateAction);
        }

        protected _AALBaseCharacterActionState(_AALBasicCreatureControl _creature, float _actionSpeed, List<ALSOCreatureActionInfo> _relateActionList)
            : base(_creature)
        {
            _m_fActionSpeed = _actionSpeed;
            // The caller's list is copied, so later changes to it do not affect this state.
            _m_lActionList = new List<ALSOCreatureActionInfo>();
            if (null != _relateActionList)
                _m_lActionList.AddRange(_relateActionList);
            // Timing starts here, at construction, and not at _onEnterState.
            _m_fStartTime = Time.time;
        }

        /// <summary>
        /// 当前动作是否可被其它状态替换
        /// </summary>
        public bool canBlend
        {
            get
            {
                ALSOCreatureActionInfo _t_action = _getCurAction();
                // When no action is left, or the list was empty, the state always allows blending.
                return null == _t_action || _t_action.canBlend;
            }
        }

        /// <summary>
        /// 检查状态，返回需要切换到的状态，保持时返回空
        /// </summary>
        public abstract _AALBaseCharacterActionState checkState();

        /// <summary>
        /// 请求切换到新状态，返回实际切换到的状态，拒绝时返回空
        /// </summary>
        public abstract _AALBaseCharacterActionState changeToState(_AALBaseCharacterActionState _newState);

        /// <summary>
        /// 状态类型
        /// </summary>
        public abstract ALCharacterActionStateType getState();

        /// <summary>
        /// 状态中能否移动
        /// </summary>
        public virtual bool canMove()
        {
            return true;
        }

        /// <summary>
        /// 尚未完成的动作数量
        /// </summary>
        protected int _getCurActionCount()
        {
            // Example: with actions of 1.0 and 0.5 at speed 2, 0.6 s after start, passTime is 1.2.
            // Subtracting 1.0 leaves 0.2, so one action is done. Subtracting 0.5 leaves -0.3, so
            // the loop stops and 1 action remains.
            float _t_passTime = (Time.time - _m_fStartTime) * _m_fActionSpeed;
            int _t_doneCount = 0;
            for (int i = 0; i < _m_lActionList.Count; i++)
            {
                _t_passTime -= _m_lActionList[i].actionTime;
                // A remainder of exactly 0 counts the action as done.
                if (_t_passTime < 0)
                    break;
                _t_doneCount++;
            }
            return _m_lActionList.Count - _t_doneCount;
        }

        private ALSOCreatureActionInfo _getCurAction()
        {
            int _t_restCount = _getCurActionCount();
            if (_t_restCount <= 0)
                return null;
            // Turns the remaining count into an index: 3 actions with 1 remaining gives index 2.
            return _m_lActionList[_m_lActionList.Count - _t_restCount];
        }
    }
}
