/*
 * Plays a pulse on this object's scale: Trigger stores a peak scale and duration, then restarts
 * the pulse coroutine if the object is active. The pulse scales the scale captured in Awake by a
 * factor that rises from 1 to the peak and back along half a sine wave, then sets the scale back
 * exactly. Enabling resets the timer, duration and scale, and disabling stops every coroutine on
 * this component. A separate coroutine counts a Text label from one number to another over one
 * second.
 */
namespace SLGGame
{
    using System.Collections;
    using UnityEngine;

    public class HeartBeatScale : MonoBehaviour
    {
        /// <summary>
        /// Scale captured in Awake; every pulse multiplies it, so pulses never build on one
        /// another.
        /// </summary>
        private Vector3 originalScale = Vector3.one;
        private float refScale = 1f;
        private float targetScale = 1f;
        /// <summary>
        /// Zeroed in OnEnable, so a Trigger made while inactive is dropped once the object is
        /// enabled.
        /// </summary>
        private float duration;
        private float timer;

        private void Awake()
        {
            this.originalScale = base.transform.localScale;
        }

        /// <summary>
        /// Counts from StartValue to EndValue over a fixed one second and writes the truncated int
        /// each frame; TextInfo is a struct, so this gets a copy, but ShowText still points at the
        /// same label.
        /// </summary>
        private IEnumerator CO_EnarningValuceAnim(TextInfo _info)
        {
            float currentValue = 0f;
            float animTime = 1f;
            float elapsed = 0f;
            while (elapsed < animTime)
            {
                elapsed += Time.deltaTime;
                // The clamp makes the last frame land exactly on animTime, so Lerp reaches
                // EndValue instead of going past it.
                elapsed = Mathf.Clamp(elapsed, 0f, animTime);
                currentValue = Mathf.Lerp(_info.StartValue, _info.EndValue, elapsed / animTime);
                // The cast truncates toward zero: from 0 to 100, 0.255 s elapsed gives 25.5, which
                // shows as 25.
                _info.ShowText.text = ((int)currentValue).ToString();
                yield return null;
            }
            // Writes the end value once more after the loop, so the label finishes on
            // (int)EndValue.
            _info.ShowText.text = ((int)_info.EndValue).ToString();
        }

        /// <summary>
        /// Runs one pulse; if duration is 0 or less the loop is skipped and only the scale reset
        /// below runs.
        /// </summary>
        private IEnumerator Co_HeartBeat()
        {
            this.timer = 0f;
            while (this.timer < this.duration)
            {
                this.timer += Time.deltaTime;
                // sin(timer/duration·π) goes 0→1→0; with targetScale 1.2 and duration 0.4, at 0.1
                // s it is 0.707, giving 1.141, and at 0.2 s it is 1, giving 1.2. Mathf.Lerp clamps
                // t, so a negative sin on an overshooting last frame gives 1.
                this.refScale = Mathf.Lerp(1f, this.targetScale, Mathf.Sin(this.timer / this.duration * Mathf.PI));
                base.transform.localScale = this.originalScale * this.refScale;
                yield return null;
            }
            // The timer can step past duration, so this sets the scale back exactly to the
            // original.
            base.transform.localScale = this.originalScale;
        }

        /// <summary>
        /// Unity does not resume coroutines after a disable, so stopping them here leaves the scale
        /// at whatever the last frame set; OnEnable puts it back.
        /// </summary>
        private void OnDisable()
        {
            base.StopAllCoroutines();
        }

        /// <summary>
        /// Puts the object back to its resting state, because OnDisable may have stopped a pulse
        /// partway.
        /// </summary>
        private void OnEnable()
        {
            this.timer = 0f;
            this.duration = 0f;
            base.transform.localScale = this.originalScale;
        }

        /// <summary>
        /// Always stores the new values, but starts a pulse only while the object is active in the
        /// hierarchy.
        /// </summary>
        public void Trigger(float _scale, float _duration)
        {
            this.targetScale = _scale;
            this.duration = _duration;
            if (base.gameObject.activeInHierarchy)
            {
                // Stopping by string name only stops coroutines started by that same string, which
                // matches the start call below; the restart lets a fresh Trigger replace a running
                // pulse.
                base.StopCoroutine("Co_HeartBeat");
                base.StartCoroutine("Co_HeartBeat");
            }
        }
    }
}
