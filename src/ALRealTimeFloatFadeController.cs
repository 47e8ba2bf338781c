/*
 * Moves a float from a start value to a target value over a fixed span of real time, using at most
 * two phases of constant acceleration. In the first phase the value leaves the start with the
 * given initial speed plus a first acceleration. In the second phase a second acceleration brings
 * it to the target with zero speed exactly when the total time ends. The constructors and
 * resetVariables solve both accelerations once, and curValue, curFadeSpeed and isDone then read
 * only Time.realtimeSinceStartup, so the curve is unaffected by Time.timeScale and needs no
 * per-frame update.
 */
using UnityEngine;

public class ALRealTimeFloatFadeController
    {
        //绑定量，也就是变化后的效果量
        private float _m_fBinValue;
        //绑定目标量
        private float _m_fTargetValue;
        //起始时间
        private float _m_fStartTimeTag;
        //源速度初速度
        private float _m_fSrcSpeed;
        //总时长
        private float _m_fTotalTime;
        //匀加速运动到指定速度的时间
        private float _m_fFirstAccTime;
        //第一次加速时焦点
        private float _m_fFirstAccSpeed;
        //第二次加速时焦点
        private float _m_fSecAccSpeed;

        /// <summary>
        /// Starts the fade now and reads the initial speed, total time and first-phase time from
        /// _variableInfo. The acceleration solving below is repeated unchanged in the other three
        /// constructors and in resetVariables, so any change to the equations must be made in all
        /// five places.
        /// </summary>
        public ALRealTimeFloatFadeController(float _startNum, float _targetNum, ALFloatFadeTimeInfo _variableInfo)
        {
            _m_fBinValue = _startNum;
            _m_fTargetValue = _targetNum;
            _m_fStartTimeTag = Time.realtimeSinceStartup;
            _m_fSrcSpeed = _variableInfo.srcSpeed;
            _m_fTotalTime = _variableInfo.totalTime;
            _m_fFirstAccTime = _variableInfo.firstAccSpeedTime;
            float _diffValue = _m_fTargetValue - _m_fBinValue;
            float _restTimeWithoutFirstAccTime = _m_fTotalTime - _m_fFirstAccTime;
            // There are three cases. If the first phase covers the whole duration (its time is at
            // least the total time, within 0.0001), one acceleration phase is enough. If the first
            // phase has no length, only the closing phase is used. Otherwise both phases are
            // solved together.
            if (_restTimeWithoutFirstAccTime < 0.0001f)
            {
                _m_fSecAccSpeed = 0.0f;
                // From target − start = v0·T + ½·a·T². For start 0, target 10, speed 2 and T 2
                // this gives a = 2·(10 − 4)/4 = 3, so the value lands on the target at T, but with
                // an end speed of 8 rather than 0.
                _m_fFirstAccSpeed = 2 * (_diffValue - _m_fSrcSpeed * _m_fTotalTime) / (_m_fTotalTime * _m_fTotalTime);
            }
            else if (_m_fFirstAccTime < 0.0001f)
            {
                _m_fFirstAccSpeed = 0.0f;
                // Only the closing phase runs, so a2 makes target + ½·a2·T² equal the start value.
                // The given initial speed is replaced by the speed that phase needs at time zero,
                // 2·(target − start)/T. For start 0, target 10 and T 2: a2 = −5, the speed is 10,
                // and the value at 1 s is 7.5.
                _m_fSecAccSpeed = - ((2 * _diffValue) / (_m_fTotalTime * _m_fTotalTime));
                _m_fSrcSpeed = -_m_fSecAccSpeed * _m_fTotalTime;
            }
            else
            {
                //方程2
                _m_fSecAccSpeed = (_m_fSrcSpeed * _m_fFirstAccTime - 2 * _diffValue) / (_m_fTotalTime * _restTimeWithoutFirstAccTime);
                // The line above gets a2 by requiring v0·t1 + ½·a1·t1² − ½·a2·r² to equal target −
                // start, where r is total time minus first-phase time. This line picks a1 so that
                // the speed at t1 matches the closing phase's −a2·r. For start 0, target 10, v0 0,
                // T 2 and t1 1 this gives a2 = −10 and a1 = 10, and both phases give value 5 and
                // speed 10 at 1 s.
                _m_fFirstAccSpeed = -(_m_fSecAccSpeed * _restTimeWithoutFirstAccTime + _m_fSrcSpeed) / _m_fFirstAccTime;
            }
        }

        public ALRealTimeFloatFadeController(float _startNum, float _targetNum, float _srcSpeed, float _totalTime, float _firstAccSpeedTime)
        {
            _m_fBinValue = _startNum;
            _m_fTargetValue = _targetNum;
            _m_fStartTimeTag = Time.realtimeSinceStartup;
            _m_fSrcSpeed = _srcSpeed;
            _m_fTotalTime = _totalTime;
            _m_fFirstAccTime = _firstAccSpeedTime;
            float _diffValue = _m_fTargetValue - _m_fBinValue;
            float _restTimeWithoutFirstAccTime = _m_fTotalTime - _m_fFirstAccTime;
            if (_restTimeWithoutFirstAccTime < 0.0001f)
            {
                _m_fSecAccSpeed = 0.0f;
                _m_fFirstAccSpeed = 2 * (_diffValue - _m_fSrcSpeed * _m_fTotalTime) / (_m_fTotalTime * _m_fTotalTime);
            }
            else if (_m_fFirstAccTime < 0.0001f)
            {
                _m_fFirstAccSpeed = 0.0f;
                _m_fSecAccSpeed = -((2*_diffValue)/(_m_fTotalTime*_m_fTotalTime));
                _m_fSrcSpeed = -_m_fSecAccSpeed*_m_fTotalTime;
            }
            else
            {
                //方程2
                _m_fSecAccSpeed = (_m_fSrcSpeed * _m_fFirstAccTime - 2 * _diffValue) / (_m_fTotalTime * _restTimeWithoutFirstAccTime);
                _m_fFirstAccSpeed = -(_m_fSecAccSpeed * _restTimeWithoutFirstAccTime + _m_fSrcSpeed) / _m_fFirstAccTime;
            }
        }

		/// <summary>
		/// The given _startTime replaces the current time as the start of the curve. It must be on
		/// the Time.realtimeSinceStartup clock, because elapsed time is that value minus
		/// _startTime, so a past start time begins the fade partway through.
		/// </summary>
		public ALRealTimeFloatFadeController(float _startNum, float _targetNum, ALFloatFadeTimeInfo _variableInfo, float _startTime)
		{
			_m_fBinValue = _startNum;
			_m_fTargetValue = _targetNum;
			_m_fStartTimeTag = _startTime;
			_m_fSrcSpeed = _variableInfo.srcSpeed;
			_m_fTotalTime = _variableInfo.totalTime;
			_m_fFirstAccTime = _variableInfo.firstAccSpeedTime;
			float _diffValue = _m_fTargetValue - _m_fBinValue;
			float _restTimeWithoutFirstAccTime = _m_fTotalTime - _m_fFirstAccTime;
			if (_restTimeWithoutFirstAccTime < 0.0001f)
			{
				_m_fSecAccSpeed = 0.0f;
				_m_fFirstAccSpeed = 2 * (_diffValue - _m_fSrcSpeed * _m_fTotalTime) / (_m_fTotalTime * _m_fTotalTime);
			}
			else if (_m_fFirstAccTime < 0.0001f)
			{
				_m_fFirstAccSpeed = 0.0f;
				_m_fSecAccSpeed = - ((2 * _diffValue) / (_m_fTotalTime * _m_fTotalTime));
				_m_fSrcSpeed = -_m_fSecAccSpeed * _m_fTotalTime;
			}
			else
			{
				//方程2
				_m_fSecAccSpeed = (_m_fSrcSpeed * _m_fFirstAccTime - 2 * _diffValue) / (_m_fTotalTime * _restTimeWithoutFirstAccTime);
				_m_fFirstAccSpeed = -(_m_fSecAccSpeed * _restTimeWithoutFirstAccTime + _m_fSrcSpeed) / _m_fFirstAccTime;
			}
		}

		public ALRealTimeFloatFadeController(float _startNum, float _targetNum, float _srcSpeed, float _totalTime, float _firstAccSpeedTime, float _startTime)
		{
			_m_fBinValue = _startNum;
			_m_fTargetValue = _targetNum;
			_m_fStartTimeTag = _startTime;
			_m_fSrcSpeed = _srcSpeed;
			_m_fTotalTime = _totalTime;
			_m_fFirstAccTime = _firstAccSpeedTime;
			float _diffValue = _m_fTargetValue - _m_fBinValue;
			float _restTimeWithoutFirstAccTime = _m_fTotalTime - _m_fFirstAccTime;
			if (_restTimeWithoutFirstAccTime < 0.0001f)
			{
				_m_fSecAccSpeed = 0.0f;
				_m_fFirstAccSpeed = 2 * (_diffValue - _m_fSrcSpeed * _m_fTotalTime) / (_m_fTotalTime * _m_fTotalTime);
			}
			else if (_m_fFirstAccTime < 0.0001f)
			{
				_m_fFirstAccSpeed = 0.0f;
				_m_fSecAccSpeed = -((2 * _diffValue) / (_m_fTotalTime * _m_fTotalTime));
				_m_fSrcSpeed = -_m_fSecAccSpeed * _m_fTotalTime;
			}
			else
			{
				//方程2
				_m_fSecAccSpeed = (_m_fSrcSpeed * _m_fFirstAccTime - 2 * _diffValue) / (_m_fTotalTime * _restTimeWithoutFirstAccTime);
				_m_fFirstAccSpeed = -(_m_fSecAccSpeed * _restTimeWithoutFirstAccTime + _m_fSrcSpeed) / _m_fFirstAccTime;
			}
        }

		public float targetValue
		{
			get
			{
				return _m_fTargetValue;
			}
		}

		/// <summary>
		/// True once the real time since the start reaches the total time, so a fade started now
		/// with a total time of zero or less is done at once.
		/// </summary>
		public bool isDone
		{
			get
			{
				float _intervalTime = Time.realtimeSinceStartup - _m_fStartTimeTag;
				if (_intervalTime >= _m_fTotalTime)
				{
					return true;
				}
				return false;
			}
		}

        /// <summary>
        /// Reuses this instance for a new fade: it restarts the clock at the current real time and
        /// solves the accelerations exactly as the constructors do, replacing any curve still
        /// running.
        /// </summary>
        public void resetVariables(float _startNum, float _targetNum, float _srcSpeed, float _totalTime, float _firstAccSpeedTime)
        {
            _m_fBinValue = _startNum;
            _m_fTargetValue = _targetNum;
            _m_fStartTimeTag = Time.realtimeSinceStartup;
            _m_fSrcSpeed = _srcSpeed;
            _m_fTotalTime = _totalTime;
            _m_fFirstAccTime = _firstAccSpeedTime;
            float _diffValue = _m_fTargetValue - _m_fBinValue;
            float _restTimeWithoutFirstAccTime = _m_fTotalTime - _m_fFirstAccTime;
            if (_restTimeWithoutFirstAccTime < 0.0001f)
            {
                _m_fSecAccSpeed = 0.0f;
                _m_fFirstAccSpeed = 2 * (_diffValue - _m_fSrcSpeed * _m_fTotalTime) / (_m_fTotalTime * _m_fTotalTime);
            }
            else if (_m_fFirstAccTime < 0.0001f)
            {
                _m_fFirstAccSpeed = 0.0f;
                _m_fSecAccSpeed = -((2 * _diffValue) / (_m_fTotalTime * _m_fTotalTime));
                _m_fSrcSpeed = -_m_fSecAccSpeed * _m_fTotalTime;
            }
            else
            {
                //方程2
                _m_fSecAccSpeed = (_m_fSrcSpeed * _m_fFirstAccTime - 2 * _diffValue) / (_m_fTotalTime * _restTimeWithoutFirstAccTime);
                _m_fFirstAccSpeed = -(_m_fSecAccSpeed * _restTimeWithoutFirstAccTime + _m_fSrcSpeed) / _m_fFirstAccTime;
            }
        }

        /// <summary>
        /// The second phase is measured backward from the end as target + ½·a2·(time left)², so it
        /// reaches the target with zero slope. Once the total time has passed, the target itself is
        /// returned.
        /// </summary>
        public float curValue
        {
            get
            {
                float _intervalTime = Time.realtimeSinceStartup - _m_fStartTimeTag;
                if (_intervalTime >= _m_fTotalTime)
                {
                    return _m_fTargetValue;
                }
                else if (_intervalTime < _m_fFirstAccTime)
                {
                    float _changedValue = (_m_fSrcSpeed + 0.5f * _m_fFirstAccSpeed * _intervalTime) * _intervalTime;
                    return _m_fBinValue + _changedValue;
                }
                else
                {
                    float _restTime = _m_fTotalTime - _intervalTime;
                    // With a2 = −10 and T 2 from the two-phase example, at 1.5 s the time left is
                    // 0.5 and the value is 10 − 1.25 = 8.75.
                    float _restChangedValue = 0.5f * _m_fSecAccSpeed * _restTime * _restTime;
                    return _m_fTargetValue + _restChangedValue;
                }

            }
        }


        /// <summary>
        /// Rate of change of curValue per real second, taken as the derivative of whichever phase
        /// is active. It is 0 once the total time has passed.
        /// </summary>
        public float curFadeSpeed
        {
            get
            {
                float _intervalTime = Time.realtimeSinceStartup - _m_fStartTimeTag;
                if (_intervalTime >= _m_fTotalTime)
                {
                    return 0.0f;
                }
                else if (_intervalTime < _m_fFirstAccTime)
                {
                    float _speedAddValue = _m_fFirstAccSpeed * _intervalTime;  //a*t
                    return _m_fSrcSpeed + _speedAddValue;
                }
                else
                {
                    float _restTime = _m_fTotalTime - _intervalTime;
                    float _restSpeedAdd = _m_fSecAccSpeed * _restTime;  //a*t
                    // Negated because the time left shrinks as time advances, so the derivative of
                    // ½·a2·r² is −a2·r. With a2 = −10 and 0.5 s left, the speed is 5.
                    return -_restSpeedAdd;
                }

            }
        }
    }
