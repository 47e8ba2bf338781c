/*
 * A login-stage settings asset holding the login scene index, its camera settings and the click
 * sound prefab. Its static names point into the same bundle as the login and payment platform
 * sets.
 */
using UnityEngine;

[System.Serializable]
public class WCGPSOLoginCommonInfo : ScriptableObject
{
  public WCGPSceneIndex loginSceneIndex;

  ////////////////////////////////////////////////////
  /// 场景摄像机数值设置
  ////////////////////////////////////////////////////
  public WCGCameraSettingInfo cameraSettingInfo;

  ////////////////////////////////////////////////////
	// 公告点击音效
	////////////////////////////////////////////////////
	public GameObject commonClickSoundPrefab;

	#region static methods

  public static string assetPath
  {
    get{
      string _path = "refdata/plat_refdata.unity3d";
      return _path;
    }
  }

  public static string objName
  {
    get{
      return "login_common_info";
    }
  }
  #endregion 

}
