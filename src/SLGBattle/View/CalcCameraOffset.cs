/*
 * Turns one-finger horizontal drags into an offset value that is clamped to a range. The offset
 * and the drag state live in static fields, so every caller shares them. UpdateOffsetZ is meant to
 * run every frame: IsTouch picks the first touch while it is active, Began records that finger,
 * Moved adds a scaled step to the offset, and a frame with no active touch clears the drag state
 * but keeps the offset. Init sets the offset and the drag state back to zero.
 */
using UnityEngine;

namespace SLGBattle.View
{
    internal class CalcCameraOffset
    {
        static int
            _m_LastfingerId;

        private static int kMouseLeftId = -1;
        private static float offsetZ = 0.0f;
        static Vector2 _m_LastFingerPos = Vector2.zero;

        /// <summary>
        /// Only touch index 0 is examined. Ended and Canceled count as no touch, and in that case
        /// the out value is a default Touch.
        /// </summary>
        static bool IsTouch(out Touch capturedTouch)
        {
            int touchCount = UnityEngine.Input.touchCount;
            if (touchCount > 0)
            {
                Touch touch = UnityEngine.Input.GetTouch(0);
                bool slashPhase = false;
                slashPhase = (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary);
                if (slashPhase)
                {
                    capturedTouch = touch;
                    return true;
                }
            }

            capturedTouch = new Touch();
            return false;
        }

        /// <summary>
        /// 返回，[min - max]
        /// </summary>
        public static float UpdateOffsetZ(float _CamOrthoSize, float _min, float _max)
        {
            if (!IsTouch(out var touch))
            {
                // Once the finger lifts, the drag state is forgotten so the next touch starts
                // fresh, but the accumulated offset stays.
                _m_LastFingerPos = Vector2.zero;
                _m_LastfingerId = 0;
                return offsetZ;
            }

            if (touch.phase == TouchPhase.Began)
            {
                _m_LastFingerPos = touch.position;
                _m_LastfingerId = touch.fingerId;
                return offsetZ;

            }

            if (touch.phase == TouchPhase.Moved)
            {
                // A different finger arriving as Moved is treated as a new drag start, so its
                // first delta is not measured from the previous finger's position.
                if (_m_LastfingerId != touch.fingerId)
                {
                    _m_LastFingerPos = touch.position;
                    _m_LastfingerId = touch.fingerId;
                    return offsetZ;
                }

                // The step uses the full 2D distance, but only x decides its sign. Example: ortho
                // size 9 gives a ratio of 16; a 100 px move on a 1600 px wide screen gives
                // 100*16/1600*1.5 = 1.5, and a rightward move makes it -1.5.
                float cameraMovement = (touch.position - _m_LastFingerPos).magnitude;
                float ratio = (_CamOrthoSize * 16f / 9f);
                float ff = cameraMovement * ratio / Screen.width * 1.5f;
                // Steps of 0.001 or less are dropped, and the last position is still updated
                // below, so many tiny moves never add up.
                if (ff > 0.001f)
                {
                    if (_m_LastFingerPos.x < touch.position.x)
                        ff *= -1;

                    offsetZ += ff;
                    offsetZ = Mathf.Clamp(offsetZ, _min, _max);

                  
                }
                  
                _m_LastFingerPos = touch.position;

            }


            // Stationary touches reach this line with no change, so the offset is only clamped in
            // frames that apply a step.
            return offsetZ;
        }

        public static void Init()
        {
            _m_LastfingerId = 0;
            offsetZ = 0.0f;
            _m_LastFingerPos = Vector2.zero;
        }
    }
}
