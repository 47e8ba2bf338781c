using System;

/// <summary>
/// 平台资源中的图片索引(登录平台图标等), 与游戏资源的 WCGGSpriteIndex 相对
/// </summary>
[Serializable]
public class WCGPSpriteIndex : WCGBasicResIndexInfo
{
    public WCGPSpriteIndex()
    {
    }

    public override string assetPath
    {
        get { return "sprites/pspt_" + mainId + ".unity3d"; }
    }

    public override string objName
    {
        get { return "pspt_" + mainId + "_" + subId; }
    }
}
