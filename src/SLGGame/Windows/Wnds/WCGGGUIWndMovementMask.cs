using GarvaFen;
using UnityEngine;

/// <summary>
/// 异形引导遮罩: 中间留出引导区域(MID), 上下左右四块遮挡其余的屏幕
/// </summary>
public class WCGGGUIWndMovementMask : SLGGame.SLGBasicUIWnd<WCGGGUIWndMovementMask, WCGGGUIMonoMovementMask>
{
    public WCGGGUIWndMovementMask()
        : base(EALUIWndLayer.NOTICE)
    {
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoMovementMask.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoMovementMask.objName; }
    }

    /// <summary>
    /// 留出屏幕区域_rect(屏幕坐标, 左下为原点)
    /// </summary>
    public void SetHoleRect(Rect _rect)
    {
        if (null == wnd || null == wnd.elementList)
            return;

        float _t_width = Screen.width;
        float _t_height = Screen.height;
        for (int i = 0; i < wnd.elementList.Length; i++)
        {
            elementItem _t_item = wnd.elementList[i];
            if (null == _t_item || null == _t_item.element)
                continue;
            switch (_t_item.type)
            {
                case TutorialMoveMaskElementType.MID:
                    _t_item.element.preferredWidth = _rect.width;
                    _t_item.element.preferredHeight = _rect.height;
                    break;
                case TutorialMoveMaskElementType.TOP:
                    _t_item.element.preferredHeight = Mathf.Max(0f, _t_height - _rect.yMax);
                    break;
                case TutorialMoveMaskElementType.BOTTOM:
                    _t_item.element.preferredHeight = Mathf.Max(0f, _rect.yMin);
                    break;
                case TutorialMoveMaskElementType.LEFT:
                    _t_item.element.preferredWidth = Mathf.Max(0f, _rect.xMin);
                    break;
                case TutorialMoveMaskElementType.RIGHT:
                    _t_item.element.preferredWidth = Mathf.Max(0f, _t_width - _rect.xMax);
                    break;
            }
        }
    }
}
