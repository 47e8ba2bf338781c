/*
 * Describes an actor model's sprite animations. WCGAnim holds the frames for one actor state and
 * direction, WCGAnimFade holds a single frame for turning between two directions, and WCGSOModel
 * stores lists of both and finds entries by linear search. The enum carries two naming schemes
 * that share values: NONE and the sixteen directions run from 0 to 16, while DOWN through
 * DOWN_RIGHT reuse 1 to 8, so DOWN and DIRECTION_BOTTOM are both 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// 动画方向
public enum BRIDAVEXAnimDirection
{
  NONE = 0,
  DIRECTION_BOTTOM,// 下
  DIRECTION_BBBL,  //下下左
  DIRECTION_BL,    // 左下
  DIRECTION_BLLL,    //左下左
  DIRECTION_LEFT,  // 左
  DIRECTION_LLTL,    //左上左
  DIRECTION_TL,    // 左上
  DIRECTION_TLTT,    //左上上
  DIRECTION_TOP,   // 上
  DIRECTION_TTTR,    //上上右
  DIRECTION_TR,    // 右上
  DIRECTION_TRRT,    //右上右
  DIRECTION_RIGHT, // 右
  DIRECTION_RRBR,    //右下右
  DIRECTION_BR,     // 右下
  DIRECTION_BRBB,    // 右下下

  // 八方向(模型与行军使用): 从下开始顺时针 1 到 8, GetDestDir 在这八个值中循环
  DOWN = 1,
  DOWN_LEFT = 2,
  LEFT = 3,
  UP_LEFT = 4,
  UP = 5,
  UP_RIGHT = 6,
  RIGHT = 7,
  DOWN_RIGHT = 8,
};

[Serializable]
public class WCGAnim
{
  public SLGGame.ESLGActorState      animType;
  public BRIDAVEXAnimDirection   animDirection;
  public float               frameTime;

  public List<Sprite>        spriteList; 
  public List<Sprite>        maskSpriteList;
  public bool                forceLoop;
}

[Serializable]
public class WCGAnimFade
{
  public SLGGame.ESLGActorState    animType;
  public BRIDAVEXAnimDirection fromDirection;
  public BRIDAVEXAnimDirection toDirection;
  public Sprite            frameSprite; 
  public Sprite            maskSprite;

  /// <summary>
  /// Moves one step through the values 1 to 8 and wraps 8 back to 1: DOWN gives DOWN_LEFT,
  /// DOWN_RIGHT gives DOWN, and NONE gives DOWN.
  /// </summary>
  public static BRIDAVEXAnimDirection GetDestDir(BRIDAVEXAnimDirection _srcDir)
  {
    BRIDAVEXAnimDirection _destDir = BRIDAVEXAnimDirection.NONE;

    int _intSrc = (int)_srcDir;
    int _intDest = _intSrc+1;
    if(_intDest > 8)
      _intDest -= 8;

    _destDir = (BRIDAVEXAnimDirection)_intDest;
    return _destDir;
  }
}

public class WCGSOModel : ScriptableObject
{
  //////////////////////////////////////////////////////
  /// 动画列表 
  //////////////////////////////////////////////////////
  public List<WCGAnim>     animList = new List<WCGAnim>();
  //////////////////////////////////////////////////////
  /// 方向变化动画列表
  //////////////////////////////////////////////////////
  public List<WCGAnimFade> fadeList = new List<WCGAnimFade>();

  public bool mask_is_friend;

  //////////////////////////////////////////////////////
  /// 方法
  //////////////////////////////////////////////////////
  public WCGAnim GetAnim(SLGGame.ESLGActorState _type, BRIDAVEXAnimDirection _direction)
  {
    for(int i = 0; i < animList.Count; ++i)
    {
      WCGAnim _animInfo = animList[i];
      if(_animInfo.animType == _type && _animInfo.animDirection == _direction)
      {
        return _animInfo;
      }
    }
    return null;
  }

  public WCGAnimFade GetAnimFate(SLGGame.ESLGActorState _type, BRIDAVEXAnimDirection _srcDir, BRIDAVEXAnimDirection _tarDir)
  {
    //只返回渐变的源方向和目标方向不同的动画
    if(_srcDir == _tarDir)
      return null;

    //编辑器中只配置右上，右下，左下，左上的渐变动画
    //如果方向为下上，左右方向，则进行转换
    if(_srcDir < _tarDir)
    {
      // The target is replaced by the value just after the source, so only one-step fades are
      // looked up; for example, source 2 with target 5 searches for the fade 2 to 3. If nothing
      // matches, the method falls through and returns null.
      _tarDir = _srcDir+1;
      for(int i = 0; i < fadeList.Count; ++i)
      {
        WCGAnimFade _animFade = fadeList[i];
        if(_animFade.animType == _type &&
            _animFade.fromDirection == _srcDir &&
            _animFade.toDirection == _tarDir)
        {
          return _animFade; 
        }
      }
    }
    else
    {
      // When the source is higher, the two directions are swapped and the search runs again, so 6
      // to 3 looks up 3 to 4. Since equal directions returned earlier, the swapped call has its
      // source below its target and recurses only once.
      return GetAnimFate( _type, _tarDir, _srcDir );
    }

    return null;
  }
#region static methods 

  /// <summary>
  /// Uses the same actor string scheme as SLGSOModel; ids 3 and 2 give "actor/actor_3" and
  /// "actor_3_2".
  /// </summary>
  public static string GetAssetPath(int _mainId)
  {
    string _path = "actor/actor_"+_mainId;

    return _path;
  }

  public static string GetObjName(int _mainId, int _subId)
  {
    string _objName = "actor_"+_mainId+"_"+_subId;
    return _objName;
  }
#endregion
}
