/*
 * Base creature controller that builds its own action state machine and addition object manager at
 * construction. Subclasses supply the root transform and the default action state.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 生物控制基类
    /// 持有动作状态机与附加物体管理器
    /// </summary>
    public abstract class _AALBasicCreatureControl
    {
        private ALCharacterActionStateMachine _m_smActionStateMachine;
        private ALCreatureAdditionObjMgr _m_amAdditionObjMgr;

        protected _AALBasicCreatureControl()
        {
            // The state machine gets a delegate to _getDefaultActionState rather than a state, so
            // the subclass override produces the default state each time it is invoked.
            _m_smActionStateMachine = new ALCharacterActionStateMachine(_getDefaultActionState);
            // The manager receives this controller.
            _m_amAdditionObjMgr = new ALCreatureAdditionObjMgr(this);
        }

        /// <summary>
        /// 生物对象的根节点，附加物体挂在其下
        /// </summary>
        public abstract Transform creatureTrans { get; }

        /// <summary>
        /// 动作状态机
        /// </summary>
        public ALCharacterActionStateMachine getActionStateMachine()
        {
            return _m_smActionStateMachine;
        }

        /// <summary>
        /// 附加物体管理器
        /// </summary>
        public ALCreatureAdditionObjMgr additionObjMgr
        {
            get { return _m_amAdditionObjMgr; }
        }

        /// <summary>
        /// 生物的默认动作状态
        /// </summary>
        protected abstract _AALBaseCharacterActionState _getDefaultActionState();
    }
}
