/*
 * Animates one float from a start value to a target over a set time, then plays a short overshoot
 * and return around the target. The constructor solves up to two constant-acceleration phases so
 * that position and speed match at the switch and speed is zero at the target at the total time.
 * getValueWithTimeTag evaluates the curve for any elapsed time, and curValue feeds it the real
 * time since construction.
 */
using UnityEngine;
using XLua;
using SLGGame;

//公式解析
namespace SLGGame
{
    public class ContractionController
    {
        private float _m_fBinValue;           //最开始的数值
        private float _m_fTargetValue;        //最终的数值
        private float _m_fStartTimeTag;       //开始的这刻时间
        private float _m_fSrcSpeed;           //最开始的速度
        private float _m_fTotalTime;          //三段所过的时间
        private float _m_fFirstAccTime;       //第一段加速段的/加速时间
        private float _m_fFirstAccSpeed;      //第一段加速段的加速度
        private float _m_fSecAccSpeed;        //第二段加速段的加速度
        private float _m_fContractTime;       //触发引导后速度开始变化的时间点
        private float _m_fContractDesSpeed;   //变化的加速度
        private float _m_fContractSrcSpeed;   //终速度
        /// <summary>
        /// True for MID masks, whose overshoot rises above the target; other types dip below it and
        /// are clamped at zero.
        /// </summary>
        private bool _m_bIsMid;
        private TutorialMoveMaskElementType _m_eMaskElementType; //mask的类型

        public ContractionController(float _startNum,      //起始点
            float _targetNum,     //目标值
            float _srcSpeed,      //最开始的速度
            float _totalTime,     //第一段和第二段的总时间
            float _firstAccSpeedTime,  //第一段速度的时间
            float _contractTime,
            float _contractSrcSpeed, //终点时候的速度
            TutorialMoveMaskElementType _type)
        {
            _m_eMaskElementType = _type;
            _m_fBinValue = _startNum;
            _m_fTargetValue = _targetNum;
            _m_fContractTime = _contractTime;
            _m_fContractSrcSpeed = _contractSrcSpeed;
            _m_bIsMid = _m_eMaskElementType == TutorialMoveMaskElementType.MID;
            
            _m_fStartTimeTag = Time.realtimeSinceStartup;
            _m_fSrcSpeed = _srcSpeed;
            _m_fTotalTime = _totalTime;    
            _m_fFirstAccTime = _firstAccSpeedTime;

            var distance = _m_fTargetValue - _m_fBinValue;
            var secTime = _m_fTotalTime - _m_fFirstAccTime;
            // Deceleration that brings the overshoot speed to zero at half the contraction time,
            // e.g. speed 4 and contraction time 2 give 4.
            _m_fContractDesSpeed = _m_fContractSrcSpeed / _contractTime * 2;
   
            // With no second phase, one acceleration covers the whole time from the given start
            // speed, from distance = v0·T + a·T²/2.
            if ( 0.0001f > secTime )
            {
                _m_fSecAccSpeed = 0;
                _m_fFirstAccSpeed = 2 * (distance - _m_fSrcSpeed * _m_fTotalTime) / (_m_fTotalTime * _m_fTotalTime);
            }
            else if (0.0001f > _m_fFirstAccTime)
            {
                _m_fFirstAccSpeed = 0;
                _m_fSecAccSpeed = -2 * distance / (_m_fTotalTime * _m_fTotalTime);
                _m_fSrcSpeed = -_m_fSecAccSpeed * _m_fTotalTime;
            }
            else
            {
                // Solved so the first phase ends at the same position and speed as the second
                // phase, which itself ends at the target with zero speed.
                _m_fSecAccSpeed = (_m_fSrcSpeed * _m_fFirstAccTime - 2 * distance) / (_m_fTotalTime * secTime);
                _m_fFirstAccSpeed = -(_m_fSecAccSpeed * secTime + _m_fSrcSpeed) / _m_fFirstAccTime;
            }
        }

        public float getValueWithTimeTag(float _time)
        {
            // After the total time plus the contraction time, the value stays at the target.
            if (_time >= _m_fTotalTime + _m_fContractTime)
                return _m_fTargetValue;

            if (_time < _m_fFirstAccTime)
            {
                var up = _m_fSrcSpeed + 0.5f * _m_fFirstAccSpeed * _time;
                return _m_fBinValue + up * _time;
            }
            //末尾匀减速
            else if (_m_fFirstAccTime < _time && _time < _m_fTotalTime)
            {
                // Measured backwards from the end, so the value nears the target and the speed
                // reaches zero at the total time.
                var dis = _m_fTotalTime - _time;
                return _m_fTargetValue + 0.5f * _m_fSecAccSpeed * dis * dis;
            }
            //结束前的变化的加速度
            else if (_time - _m_fTotalTime <= _m_fContractTime / 2 || 2 * _m_fTotalTime + _m_fContractTime - _time >= _time)
            {
                if (_m_bIsMid)
                {
                    // With speed 4 and contraction time 2, one unit past the total gives 4·1 −
                    // 2·4·1·1/2 = 2, so a MID mask sits at target + 4 and others at target − 2.
                    var ft = _time - _m_fTotalTime;
                    return _m_fTargetValue + 2 * (_m_fContractSrcSpeed * ft - 0.5f * _m_fContractDesSpeed * ft * ft);
                }
                else
                {
                    var ft = _time - _m_fTotalTime;
                    var curVal = _m_fTargetValue - (_m_fContractSrcSpeed * ft - 0.5f * _m_fContractDesSpeed * ft * ft);
                    return curVal > 0 ? curVal : 0;
                }
            }
            //回收至起点的过程
            else
            {
               // Reflects the time about the overshoot peak, so the second half retraces the first
               // back to the target.
               return getValueWithTimeTag(2 * _m_fTotalTime + _m_fContractTime - _time);
            }
        }

        public float curValue
        {
            get
            {
                // realtimeSinceStartup ignores Time.timeScale, so the curve keeps running while
                // the game is paused or slowed.
                var curTime = Time.realtimeSinceStartup - _m_fStartTimeTag;
                return getValueWithTimeTag(curTime);
            }
        }

        public TutorialMoveMaskElementType getType()
        {
            return _m_eMaskElementType;
        }
    }
}
