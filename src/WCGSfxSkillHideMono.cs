using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sets the active state of every non-null object in HideGoList in one call; callers pass false to
/// hide them and true to show them again.
/// </summary>
public class  WCGSfxSkillHideMono : MonoBehaviour
{
    /// <summary>
    /// 特效播放到该阶段的时候，设置隐藏的物体
    /// </summary>
    public List<GameObject> HideGoList;

    public void SetGoShowOrHide(bool _isShow)
    {
        for (int i = 0; i < HideGoList.Count; i++)
        {
            if (HideGoList[i] != null)
            {
                HideGoList[i].SetActive(_isShow);
            }
        }
        
    }
}
