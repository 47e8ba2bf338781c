/*
 * Moves the battle camera each frame to the battleground currently being fought. It measures the y
 * of the current ground's first enemy position relative to the first ground's, adds an offset
 * derived from the camera's orthographic size, and hands the sum to the battle camera controller.
 */
using Entitas;
using SLGGame;
using UnityEngine;

namespace SLGBattle.View
{
    /// <summary>
    /// 战斗镜头跟随正在交战的战场, 玩家可单指拖动镜头, 拖动范围为从第一个战场到当前战场
    /// </summary>
    public sealed class CameraFollowViewStstem : IInitializeSystem, IExecuteSystem
    {
        private readonly LogicContext _m_logic;

        public CameraFollowViewStstem(Contexts _contexts)
        {
            _m_logic = _contexts.logic;
        }

        public void Initialize()
        {
            // Prepares the offset calculation once, before any Execute.
            CalcCameraOffset.Init();
        }

        public void Execute()
        {
            var _camera = WCGCameraController.instance.controlCamera;
            if (_camera == null || !_m_logic.hasBattleGroundState)
                return;
            var _grounds = DMBattleConstant.EnemyBattlePos;
            // CurBattleGround counts from 1 and is clamped into the array: ground 3 of 5 gives
            // index 2, 0 gives 0 and 9 gives 4.
            var _index = Mathf.Clamp(_m_logic.battleGroundState.CurBattleGround - 1, 0, _grounds.Length - 1);
            // Distance from the first ground, which is zero while fighting on it.
            var _follow = (float)(_grounds[_index][0].y - _grounds[0][0].y);
            var _offset = CalcCameraOffset.UpdateOffsetZ(_camera.orthographicSize, -_follow, 0f);
            SLGBattleCameraController.instance.SetRealPosDelta(_follow + _offset);
        }
    }
}
