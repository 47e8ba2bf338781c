/*
 * Every frame, including in edit mode, writes unscaled time into the _RealTime float of each
 * listed renderer's material, skipping null entries, so it ignores Time.timeScale.
 */
using System.Collections.Generic;
using UnityEngine;
[ExecuteInEditMode]//表示启动
[DisallowMultipleComponent]//不允许多个  
public class UseRealTime : MonoBehaviour
{
    public List<Renderer> RendererList;

    // Update is called once per frame
    void Update()
    {
        if (RendererList != null)
        {
            for (int i = 0; i < RendererList.Count; i++)
                if (RendererList[i] != null)
                {
                    RendererList[i].material.SetFloat("_RealTime", Time.unscaledTime);
                }
        }
    }
}
