/*
 * Builds the clickable bubble shown over one city building: it holds the building model, the
 * building's view and a pooled bubble GameObject, and turns a click into a server request or a
 * window by building type. SetModel swaps in a new pooled object and hands any previous one back
 * to the factory of the BuildingBubbleMgr singleton under its stored index. ClearModel, Clear and
 * Discard all end in that same hand-back. Update moves the object to the view's bubble point on
 * each call. OnClick is the only path into the per-type dispatch.
 */
using GarvaFen;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
	public class BuildingBubble 
	{
		/// <summary>
		/// 城建模型
		/// </summary>
		public BaseBuildingModel info;

		/// <summary>
		/// 气泡类型
		/// </summary>
		public BuildingBubbleType BubbleType;

		/// <summary>
		/// 气泡模型
		/// </summary>
		private GameObject go;

		/// <summary>
		/// view
		/// </summary>
		private CityBuildingView view;

        /// <summary>
        /// 资源框类型
        /// </summary>
        private ResourcesBubbleIndex _m_miModelIndex;



        /// <summary>
        /// The bubble has no GameObject until SetModel is called, so Go and ModelIndex start out
        /// null.
        /// </summary>
        public BuildingBubble(BaseBuildingModel _info, CityBuildingView _view)
		{
			info = _info;
			view = _view;
		}

        public ResourcesBubbleIndex ModelIndex
        {
            get
            {
                return _m_miModelIndex;
            }
        }

        public GameObject Go
        {
            get
            {
                return go;
            }
        }

        /// <summary>
        /// 设置气泡模型
        /// </summary>
        /// <param name="_modelIndex"></param>
        /// <param name="_go"></param>
        public void SetModel(ResourcesBubbleIndex _modelIndex, GameObject _go)
		{
			// A null object is ignored, and any bubble already shown is kept as it is.
			if (null == _go)
			{
				return;
			}

	        // This must run before the new index is stored: ClearModel returns the old object
	        // under the old index and then nulls the index, so reversing the order would pool the
	        // old object under the wrong key and lose the new index.
	        ClearModel();

			_m_miModelIndex = _modelIndex;
            ALUGUICommon.setGameObjEnable(_go, true);
            go = _go;
            // The collider and tag let the object be hit as a bubble; the collider is only added
            // when it is missing, so reused pooled objects don't stack colliders.
            go.AddMissingComponent<BoxCollider>();
            go.tag = "BuildingBubble";
        }

		/// <summary>
		/// 设置是否可见
		/// </summary>
		/// <param name="isVisible"></param>
		public void SetVisible(bool isVisible)
		{
			if (null == go)
			{
				return;
			}
			ALUGUICommon.setGameObjEnable(go, isVisible);
        }

		/// <summary>
		/// 更新
		/// </summary>
		public void Update()
		{
			// If either the view or the object is missing, the position is left alone.
			if (view != null && go != null)
			{
				go.transform.position = view.GetBubblePoint();
			}
		}


        /// <summary>
        /// Currently identical to Clear: both only return the model to the pool.
        /// </summary>
        public void Discard()
        {
            Clear();
        }

        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            ClearModel();
        }

		/// <summary>
		/// 销毁模型
		/// </summary>
		public void ClearModel()
		{
			if (null != go)
			{
				// The pool is keyed by the same index the object was taken with, which is why the
				// index is kept alongside the object.
				Singleton<BuildingBubbleMgr>.instance.bubbleFactory.PushBackBubbleCacheItem(_m_miModelIndex,go);
				go = null;
			}
            // The index is reset even when no object was held.
            _m_miModelIndex = null;
        }
        /// <summary>
        /// 点击回调
        /// </summary>
        public void OnClick()
        {
            SkipWinByBuildingType();
        }
        /// <summary>
        /// 根据建筑类型进行跳转
        /// </summary>
        private void SkipWinByBuildingType()
        {
            BuildingInfo buildingInfo = info.RefData;

            // Building types without a case here do nothing on click.
            switch (buildingInfo.BuildingType)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:

                    // This cast assumes that every building of these five types has a
                    // ResourcesBuildingModel; any other model type throws InvalidCastException.
                    ResourcesBuildingModel model = (ResourcesBuildingModel) info;
                    // Only the tip depends on this check; the gain request below is sent in either
                    // case.
                    if (!model.IsCanCollect())
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ResourceFull"));
                    }

                    var sender = Writer_003_CityBuild.make_011_GainResources(info.BuildingUid, 2);
                    WCGGSClientListener.instance.sendMesByLog(sender);

                    break;
                case EnumBuildingType.Ordnance:
                    // A free bubble speeds up the first entry of the upgrade queue, and an empty
                    // queue sends nothing; any other bubble type opens the window instead.
                    if (BubbleType == BuildingBubbleType.ApparatusFree)
                    {
                        if (0 < Singleton<ApparatusModel>.instance.upgradeQueue.Count)
                        {
                            var m = Singleton<ApparatusModel>.instance.upgradeQueue[0];
                            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(m.RefData.Id, 1, -1, 0));
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd();
                    }
                    break;
                case EnumBuildingType.Institute:
                    if (BubbleType == BuildingBubbleType.ScienceFree)
                    {
                        if (0 < Singleton<ScienceModel>.instance.upgradeQueue.Count)
                        {
                            var m = Singleton<ScienceModel>.instance.upgradeQueue[0];
                            WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_002_SpeedUpScience(m.RefData.Id, 1, -1, 0));
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.showWnd();
                    }
                    break;
                case EnumBuildingType.PetSchool:
                    if (BubbleType == BuildingBubbleType.PetSchoolFree)
                    {
                        if (0 < Singleton<AstrologyModel>.instance.upgradeQueue.Count)
                        {
                            var m = Singleton<AstrologyModel>.instance.upgradeQueue[0];
                            WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(m.RefData.Id, 1, -1, 0));
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.showWnd();
                    }
                    break;
                // These three types share one soldier list window, opened for this building's uid.
                case EnumBuildingType.Barracks:
                case EnumBuildingType.Hospital:
                case EnumBuildingType.MagicBarracks:
                    QuickSkipUi.OpenSoliderListWnd(info.BuildingUid);
                    break;
                case EnumBuildingType.Altar:
                    SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.showWnd();
                    break;
            }
        }
	}
}
