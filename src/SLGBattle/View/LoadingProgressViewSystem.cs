/*
 * Closes the loading window when the battle enters the Doing state. It does this by registering as
 * a battle state listener on the battle entity in Initialize and removing itself in TearDown.
 * Execute returns early during or after the battle and otherwise only reads the current view
 * progress.
 */
using Entitas;
using GarvaFen;
using SLGGame;

namespace SLGBattle.View
{
    public class LoadingProgressViewSystem : IInitializeSystem, IExecuteSystem, IBattleStateListener, ITearDownSystem
    {
        private Contexts _m_Contexts;

        public LoadingProgressViewSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
        }

        public void Initialize()
        {

            // The listener is attached to the shared battle entity, which is why TearDown has to
            // remove it.
            _m_Contexts.logic.battleEntity.AddBattleStateListener(this);
        }

        public void Execute()
        {
            if (_m_Contexts.logic.battleState.BattleState == BattleState.Doing || _m_Contexts.logic.battleState.BattleState == BattleState.Over)
                return;
            if (_m_Contexts.view.hasLoadingProgressView)
            {
                var _process = _m_Contexts.view.loadingProgressView.ViewProgress;
            }
        }

        #region IBattleStateListener

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            if (BattleState == BattleState.Doing)
            {
                // The window is hidden only if it is showing, and the hide takes effect on the
                // next frame.
                if (GUIWndLoading.instance.isShow)
                {
                    GUIWndLoading.instance.HideWndWatiNextFrame();
                }
            }
        }

        #endregion

        public void TearDown()
        {
            // The presence check avoids removing a listener when the listener component is absent.
            if (_m_Contexts.logic.battleEntity.hasBattleStateListener)
            {
                _m_Contexts.logic.battleEntity.RemoveBattleStateListener(this, true);
            }
        }
    }
}
