/*
 * Colours the plots shown when choosing where to build. Each WCGBuildingAreaViewItemInfo holds one
 * SpriteRenderer and three colours. The view's changeViewColor passes a colour type to every
 * non-null item, and the item picks the matching colour and applies it to its sprite. setLayer
 * moves each item's sprite GameObject onto the given layer.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SLGGame;

[System.Serializable]
public class WCGBuildingAreaViewItemInfo
{
  public SpriteRenderer chgColorSprite;
  public Color canBuildColor;
  public Color canNotBuildColor;
  public Color BuildingOccupyColor;
  public void changeViewColor(SLGBuildingAreaColorType _type)
  {
    // Each of the three colour types maps to one configured colour; any other value leaves the
    // sprite unchanged.
    switch(_type)
    {
      case SLGBuildingAreaColorType.BUILD_OCCUPY:
        _chgColor(BuildingOccupyColor);
        break;
      case SLGBuildingAreaColorType.CAN_BUILD:
        _chgColor(canBuildColor);
        break;
      case SLGBuildingAreaColorType.NOT_CAN_BUILD:
        _chgColor(canNotBuildColor);
        break;
    }
  }

  protected void _chgColor(Color _color)
  {
    // When no sprite is assigned, the colour change is skipped.
    if(null == chgColorSprite)
      return;

    chgColorSprite.color = _color;
  }
}

//////////////////////////////////////////////////////////////
// 建筑可选地块相关的view
//////////////////////////////////////////////////////////////
public class WCGBuildingAreaView : MonoBehaviour
{
  ////////////////////////////////////////////////////////////
  public List<WCGBuildingAreaViewItemInfo> chgColorSpriteList;

  ////////////////////////////////////////////////////////////
  public void changeViewColor(SLGBuildingAreaColorType _type)
  {
    // chgColorSpriteList must be assigned; null entries are skipped.
    for(int i = 0; i < chgColorSpriteList.Count; ++i)
    {
      if(null == chgColorSpriteList[i])
        continue;

      chgColorSpriteList[i].changeViewColor(_type);
    }
  }

  ////////////////////////////////////////////////////////////
  // chgColorSpriteList中所有元素的layer都设置为_layer
  ////////////////////////////////////////////////////////////
  public void setLayer(int _layer)
  {
    for(int i=0; i < chgColorSpriteList.Count; ++i)
    {
      if( chgColorSpriteList[i].chgColorSprite != null )
        chgColorSpriteList[i].chgColorSprite.gameObject.layer = _layer;
    }
  }
}
