/*
 * Base for game stages that report an SLGStageType and whether tutorials are checked. The static
 * properties read the current stage from ALGameStageCore and fall back to NONE when it is not of
 * this kind.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 游戏关卡基类，带关卡类型与是否检查新手教程
    /// </summary>
    public abstract class _ATWCGBasicGameStage : _AALBasicGameStage
    {
        protected _ATWCGBasicGameStage()
        {
        }

        /// <summary>
        /// 当前关卡的类型，当前关卡不是本类关卡时为NONE
        /// </summary>
        public static SLGStageType curWCGGameStageType
        {
            get
            {
                // A null current stage also ends up as NONE through the failed cast.
                _ATWCGBasicGameStage _t_stage = ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage;
                if (null == _t_stage)
                    return SLGStageType.NONE;
                return _t_stage.stageType;
            }
        }

        /// <summary>
        /// 同curWCGGameStageType
        /// </summary>
        public static SLGStageType curLANRARIAGameStageType
        {
            get { return curWCGGameStageType; }
        }

        public abstract SLGStageType stageType { get; }

        /// <summary>
        /// 关卡中是否检查触发新手教程
        /// </summary>
        public abstract bool needCheckTutorial { get; }
    }
}
