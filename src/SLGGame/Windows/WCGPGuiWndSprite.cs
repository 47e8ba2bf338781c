/*
 * Points the sprite wrapper at the platform sprite core by overriding _loadSprite, and adds a
 * setter that parses a text index; all the load and counter logic stays in the base class.
 */
using System;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 登录平台界面的图片控件，Sprite从平台资源加载
/// </summary>
public class WCGPGuiWndSprite : WCGGuiWndSprite
{
    public WCGPGuiWndSprite(Image _image)
        : base(_image)
    {
    }

    /// <summary>
    /// 设置"主id||子id"格式的图片索引
    /// </summary>
    public void setTexture(string _spriteIndex)
    {
        WCGPSpriteIndex _t_index = new WCGPSpriteIndex();
        _t_index.readIndex(_spriteIndex);
        setTexture(_t_index);
    }

    protected override void _loadSprite(int _mainId, int _subId, Action<_ATALObjResObj<Sprite>> _delegate)
    {
        WCGPSpriteResCore.instance.loadObj(_mainId, _subId, _delegate);
    }
}
