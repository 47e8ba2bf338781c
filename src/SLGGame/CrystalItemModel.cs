/*
 * Tracks crystal recovery for the city wall. The recovery countdown is reduced by frame time on
 * each _update call, and the recovery speed is recomputed from the wall's Recrystal value and the
 * passive effect whenever the crystal-output upgrade message arrives.
 */
using UnityEngine;
using SLGGame.RefData;


namespace SLGGame
{
    public class CrystalItemModel
    {
        private float recoverTime;
        private float realRecoverSpeed;
        public bool IsRecover { get; set; }
        public float RecoverTime
        {
            get { return recoverTime; }
            set { recoverTime = value; }
        }

        public float RealRecoverSpeed
        {
            get { return realRecoverSpeed; }
            set { realRecoverSpeed = value; }
        }

        /// <summary>
        /// 计算功能停止的时间
        /// </summary>
        private float calculationTime;
        public CrystalItemModel()
        {
            calculationTime = 1;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_CRYSTALOUTPUT_CALLBACK, _onCalculationOutPut);
            // Called once at construction so the speed is set before any upgrade message; this
            // needs the city-wall building to be available already.
            _onCalculationOutPut(null);
        }
        public virtual void _update(params object[] _objs)
        {
            UpdateReoverTime();
            CalculationDur();
        }

        void UpdateReoverTime()
        {
            // Skips when no countdown is running. Once the countdown crosses zero it is clamped to
            // exactly 0 and IsRecover is cleared, so the reset happens once.
            if (recoverTime <= 0) return;
            recoverTime -= UnityEngine.Time.deltaTime;
            if (recoverTime <= 0)
            {
                recoverTime = 0;
                IsRecover = false;
            }
        }

        void CalculationDur()
        {
           
        }

        void _onCalculationOutPut(object _objs)
        {
            WallBuidlingModel model = (WallBuidlingModel)CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall);
            realRecoverSpeed = MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.RecrystalSpeed, model.WallRefData.Recrystal);
        }

    }
}
