/*
 * Holds audio timing settings; resetting the component fills Duration from the AudioSource clip
 * length, truncated to two decimals.
 */
using UnityEngine;

[ExecuteInEditMode]//表示启动
[DisallowMultipleComponent]//不允许多个  
public class SlGAudioMono : MonoBehaviour
{
    public float Duration;
    public float FadeInTime;
    public float FadeOutTime;
    #region 内部方法
    void Reset()
    {
        var audio = GetComponent<AudioSource>();
        if (audio != null && audio.clip != null)
        {
            //保留两位小数，这样还可以限制配置的数值范围，防止过大
            var tempValue = (int)(audio.clip.length * 100);
            // A 3.14159 second clip gives 314, then 3.14.
            Duration = tempValue / 100f;
        }
    }
    #endregion
}
