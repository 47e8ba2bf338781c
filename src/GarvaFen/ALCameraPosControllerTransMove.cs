/*
 * Moves a camera from a start point to a target point. Each of the x, y and z axes is driven by
 * its own ALRealTimeFloatFadeController, and all three get the same total time and first
 * acceleration time. The constructor builds the three axis controllers and fixes an end time on
 * the real-time clock. The position, speed and target properties read the axis controllers back
 * and combine them into new vectors on every call. checkUpdate is polled to learn when the move
 * has run out: it then hands back a static-position controller at the target, and otherwise
 * returns null.
 */
namespace GarvaFen
{
    /// <summary>
    /// 向指定位置移动的摄像机朝向和位置控制器
    /// </summary>
    public class ALCameraPosControllerTransMove : _IALCameraPosController
    {        
        /// <summary>
        /// Priority passed in at construction and reported unchanged by the priority property.
        /// </summary>
        int _m_iMovePriority;
        ALRealTimeFloatFadeController[] _m_arrPosTransController;//摄像机位置移动控制器
        float _m_fTotalMoveDoneTime;

        /// <summary>
        /// 指定类型和执行优先级的构造函数
        /// </summary>
        /// <param name="_priority"></param>
        /// <param name="_startMovePos"></param>
        /// <param name="_targetPos"></param>
        /// <param name="_srcMoveSpeed"></param>
        /// <param name="_moveTotalTime"></param>
        /// <param name="_firstAccSpeedTime"></param>
        public ALCameraPosControllerTransMove(int _priority, UnityEngine.Vector3 _startMovePos, UnityEngine.Vector3 _targetPos, UnityEngine.Vector3 _srcMoveSpeed, float _moveTotalTime, float _firstAccSpeedTime)
        {
            _m_iMovePriority = _priority;

            // Index 0 drives x, 1 drives y and 2 drives z, and the getters below rely on this
            // order.
            _m_arrPosTransController = new ALRealTimeFloatFadeController[3];
            _m_arrPosTransController[0] = new ALRealTimeFloatFadeController(_startMovePos.x, _targetPos.x, _srcMoveSpeed.x, _moveTotalTime, _firstAccSpeedTime);
            _m_arrPosTransController[1] = new ALRealTimeFloatFadeController(_startMovePos.y, _targetPos.y, _srcMoveSpeed.y, _moveTotalTime, _firstAccSpeedTime);
            _m_arrPosTransController[2] = new ALRealTimeFloatFadeController(_startMovePos.z, _targetPos.z, _srcMoveSpeed.z, _moveTotalTime, _firstAccSpeedTime);

            // End time is on the realtimeSinceStartup clock, which Time.timeScale does not slow.
            // For example, a controller built at 10.0 with a total time of 2.5 ends its move at
            // 12.5.
            _m_fTotalMoveDoneTime = UnityEngine.Time.realtimeSinceStartup + _moveTotalTime;
        }
        
        /// <summary>
        /// 检查位置移动结束情况
        /// 如指定移动完成，可切换到其它移动控制器
        /// </summary>
        /// <returns></returns>
        public _IALCameraPosController checkUpdate()
        {            
            //超过移动结束时间，直接使用移动终点的静态位置
            if (UnityEngine.Time.realtimeSinceStartup >= _m_fTotalMoveDoneTime)
                return new ALCameraPosControllerStaticPos(cameraTargetPos);

            // In that example, checkUpdate at 12.4 returns null here, and at 12.5 it returns the
            // static controller.
            return null;
        }
        
        /// <summary>
        /// 摄像机当前位置，不可修改
        /// </summary>
        public UnityEngine.Vector3 cameraPos
        {
            get
            {
                // A fresh vector is built from the three axis values on each read, so changing the
                // returned copy does not move the camera.
                return new UnityEngine.Vector3(
                    _m_arrPosTransController[0].curValue,
                    _m_arrPosTransController[1].curValue,
                    _m_arrPosTransController[2].curValue
                    );
            }
        }

        /// <summary>
        /// 摄像机移动当前速度，不可修改
        /// </summary>
        public UnityEngine.Vector3 cameraMoveSpeed
        {
            get
            {
                return new UnityEngine.Vector3(
                    _m_arrPosTransController[0].curFadeSpeed,
                    _m_arrPosTransController[1].curFadeSpeed,
                    _m_arrPosTransController[2].curFadeSpeed
                    );
            }
        }

        /// <summary>
        /// 摄像机移动目标位置
        /// </summary>
        public UnityEngine.Vector3 cameraTargetPos
        {
            get
            {
                return new UnityEngine.Vector3(
                    _m_arrPosTransController[0].targetValue,
                    _m_arrPosTransController[1].targetValue,
                    _m_arrPosTransController[2].targetValue
                    );
            }
        }

        /// <summary>
        /// 摄像机位置是否处于移动中
        /// </summary>
        public bool isMoving
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 当前控制器优先级
        /// </summary>
        public int priority
        {
            get
            {
                return _m_iMovePriority;
            }
        }
    }
}
