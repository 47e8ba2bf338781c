/*
 * A ScriptableObject asset that holds game-wide settings: the main scene index, camera values for
 * the main scene, world map and battle, several prefabs and materials, a building-scale curve, and
 * string lists of AssetBundle paths. Its static members supply fixed names for locating the asset.
 */
using UnityEngine;
using System.Collections.Generic;

// 游戏公共信息
[System.Serializable]
public class SLGSOGameCommonInfo : ScriptableObject
{
  public SLGGame.SLGGSceneIndex mainSceneIndex;

  ////////////////////////////////////////////////////
  /// 场景摄像机数值设置
  ////////////////////////////////////////////////////
  public WCGCameraSettingInfo mainCameraSettingInfo;			// 主场景摄像机
  public WCGCameraSettingInfo worldMapCameraSettingInfo;	// 世界地图
  public WCGCameraSettingInfo battleCameraSettingInfo;	// 战斗

  public WCGBuildingAreaView prefab_Go;

  //////////////////////////////////////////////////////
  /// 公共资源AssetBundle加载列表
  //////////////////////////////////////////////////////
  public List<string> commonAssetBundlePathList;

  public Material guiGrayMat;

  /////////////////////////////////////////////////////
  /// 路径中需要用到的
  public GameObject mapSpriteGo;
	public GameObject NewmarchingPathGo;
	public Material skillMaterial;
  public AnimationCurve buildingShowScale;


  public GameObject PlayerSkillCamera;

  public List<string> AssetBundleWhiteList;

  public GameObject FlyItemPrefab;


  #region static methods

  /// <summary>
  /// assetPath and objName return constant strings; they are read without an instance, before the
  /// asset itself is loaded.
  /// </summary>
  public static string assetPath
  {
    get
    {
      string _path = "internal/settings/common_info";
      return _path;
    }
  }
  public static string objName
  {
    get{
      return "game_common_info";
    }
  }
  #endregion 
}
