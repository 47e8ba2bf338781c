/*
 * City wall building model that tracks durability regeneration, a repair countdown and the burning
 * look of the wall. Each frame _update syncs the view with the city fire flag and runs the base
 * update. It then counts the countdown down and adds durability about once per second, up to the
 * cap. The wall table row is reloaded when the level changes. The regeneration speed is recomputed
 * from that row and passive effects, both on reload and whenever UPGRADE_WALLHPOUTPUT_CALLBACK is
 * raised.
 */
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class WallBuidlingModel : BaseBuildingModel
    {
        /// <summary>
        /// Repair countdown in seconds; IsRecover is true while it is positive.
        /// </summary>
        private float recoverTime;

        private RefData.WallDoc refData;
        /// <summary>
        /// 防御器塔id
        /// </summary>
        public int towerId;
        /// <summary>
        /// Level the cached wall row was loaded for; GeTWallRefData reloads the row when Level
        /// differs.
        /// </summary>
        private int lastLevel;
        private float realRecoverSpeed;
        /// <summary>
        /// Seconds left before the next durability tick; reset to 1 at each tick.
        /// </summary>
        private float calculationTime;
        /// <summary>
        /// Durability cap from the last calculationDur, also the base of GetRecoverProgress.
        /// </summary>
        private int wallDur;
        public WallBuidlingModel(GC2GS.GC2GS_BldgInfo info, RefData.BuildingInfo _refData) : base(info, _refData)
        {
            calculationTime = 1f;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_WALLHPOUTPUT_CALLBACK, _onCalculationOutPut);
            // Only this constructor loads the wall row up front; the other leaves it to a later
            // ReSetData call or WallRefData read.
            GeTWallRefData();
        }

        public WallBuidlingModel(RefData.BuildingInfo _refData) : base(_refData)
        {
            calculationTime = 1f;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_WALLHPOUTPUT_CALLBACK, _onCalculationOutPut);
        }

        /// <summary>
        /// 是否正在恢复
        /// </summary>
        public bool IsRecover
        {
            get
            {
                return recoverTime > 0;
            }
        }

        /// <summary>
        /// 当前耐久
        /// </summary>
        public float CurrentDurable
        {
            get;set;
        }

        /// <summary>
        /// 恢复倒计时
        /// </summary>
        public float RecoverTime
        {
            get
            {
                return recoverTime;
            }

            set
            {
                recoverTime = value;
            }
        }

        public RefData.WallDoc WallRefData
        {
            get
            {
                // Reading the row may reload it and recompute the regeneration speed when the
                // level has changed.
                return GeTWallRefData();
            }
            set
            {
                refData = value;
            }
        }

        public float RealRecoverSpeed
        {
            get
            {
                return realRecoverSpeed;
            }

            set
            {
                realRecoverSpeed = value;
            }
        }

        public override void ReSetData(GC2GS.GC2GS_BldgInfo info)
        {
            base.ReSetData(info);
            // Re-checked after new server data, since the level may have changed.
            GeTWallRefData();
        }

        public override void _update(object _objs)
        {
            SetWallFireActive(MainCityModel.instance.Fire);
            base._update(_objs);
            // The countdown uses unscaled time and so ignores Time.timeScale, while the durability
            // tick uses scaled Time.deltaTime.
            updateReoverTime();
            calculationDur();
        }

        private void updateReoverTime()
        {
            if (recoverTime <= 0)
            {
                return;
            }
            recoverTime -= Time.unscaledDeltaTime;
            if (recoverTime <= 0)
            {
                recoverTime = 0;
            }
        }

        /// <summary>
        /// 计算耐久
        /// </summary>
        private void calculationDur()
        {
            // The cap is recomputed every frame with passive effects applied to the row's WallDur,
            // so bonus changes take effect without a reload.
            wallDur = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur, WallRefData.WallDur);
            if (CurrentDurable >= wallDur)
            {
                return;
            }
            // About once per second one step of realRecoverSpeed is added; between ticks the timer
            // drains.
            if (calculationTime <= 0)
            {
                calculationTime = 1;
                // This branch clamps to the cap: with a cap of 1000, a value of 990 and a speed of
                // 30, the result is 1000, and the early return then stops further ticks.
                CurrentDurable = CurrentDurable < wallDur ? Mathf.Min(CurrentDurable + realRecoverSpeed, wallDur) : wallDur;
            }
            else
            {
                calculationTime -= Time.deltaTime;
            }
        }

        private RefData.WallDoc GeTWallRefData()
        {
            if (lastLevel!= Level)
            {
                lastLevel = Level;
                var upgradeId = CityBuildModel.instance.GetBuildingUpgradeId(RefData.Id, Level);
                refData = SLGGame.RefData.WallDocTable.WallDocsByKey(upgradeId);
                _onCalculationOutPut(null);
            }
            return refData;
        }

        private void _onCalculationOutPut(object _objs)
        {
            // Skips the recompute when no wall row is loaded.
            if (refData.ByteBuffer == null)
            {
                return;
            }
            realRecoverSpeed = MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.ReWallDur,refData.ReWallDur);
        }

        private void SetWallFireActive(bool _active)
        {
            // Nothing changes unless the view and both its normal and broken objects exist; each
            // object is toggled only when its state differs.
            var view = CityBuildMgr.instance.buildingFactory.GetBuildingViewById(ViewId);
            if (null != view && null != view.NormalGo && null != view.BrokenGo)
            {
                if (_active)
                {
                    if (view.NormalGo.activeSelf)
                        view.NormalGo.SetActive(false);
                    if (!view.BrokenGo.activeSelf)
                        view.BrokenGo.SetActive(true);
                }
                else
                {
                    if (!view.NormalGo.activeSelf)
                        view.NormalGo.SetActive(true);
                    if (view.BrokenGo.activeSelf)
                        view.BrokenGo.SetActive(false);
                }
            }
        }

        public float GetRecoverProgress()
        {
            if (recoverTime == 0)
            {
                return 0f;
            }
            // Full-repair time is cap divided by speed: with a cap of 1000 and a speed of 10 that
            // is 100 s, so 25 s left gives 0.75.
            return 1f - recoverTime / (wallDur / realRecoverSpeed);
        }
    }
}
