/*
 * Pools 2D actor models cloned from a template under one shared root object, and registers with
 * the resource module so the pool can be discarded along with other caches. New items are
 * instantiated, initialised and parented to the root. Returned items are reset to a hidden, idle,
 * stopped state.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class WCGActor2DModelCache : _AALCacheController<WCGActorModel, WCGActorModel>, SLGResCacheInterface
	{
		private SLGModelIndex                       _m_modelIndex;
		private GameObject                          _m_gRootGo;

		public WCGActor2DModelCache(SLGModelIndex _index):base(1, 50)
		{
			_m_modelIndex      = _index;
			// The root sits at the origin under the main city scene root, so that scene must exist
			// when the cache is built.
			_m_gRootGo         = new GameObject();
			_m_gRootGo.name    = "2DModel_Root";
			_m_gRootGo.transform.parent = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot.transform;
			_m_gRootGo.transform.position = Vector3.zero;
			SLGGameResModule.instance.AddResCache(this);
		}

		protected override WCGActorModel _createItem(WCGActorModel _template)
		{
			if (null == _template)
			{
				return null;
			}
			
			var resModel = Object.Instantiate(_template);
			if (null != resModel)
			{
				resModel.init();
				if(null != resModel.transform)
					resModel.transform.SetParent(_m_gRootGo.transform);
			}
				
			return resModel;
		}

		protected override void _discardItem(WCGActorModel _item)
		{
			if (null == _item || null == _item.transform)
			{
				return;
			}
			ALCommon.releaseGameObj(_item);
		}

		protected override string _warningTxt
		{
			get
			{
				return "2dmodel_" + _m_modelIndex.mainId + "_" + _m_modelIndex.subId;
			}
		}

		protected override void _onInit(WCGActorModel _template)
		{
            
		}

		protected override void _resetItem(WCGActorModel _item)
		{
			if (null == _item || null == _item.transform)
			{
				return;
			}

			_item.transform.SetParent(_m_gRootGo.transform);
			// Zero scale and the disabled object below keep a pooled model invisible until it is
			// taken again.
			_item.transform.localScale = Vector3.zero;
			_item.changeAnimSpeed(1);
			_item.setGroundShow(true);
			if(_item.FSM != null)
			{
				// The animation state is cleared and the FSM stopped only when the model has one.
				_item.FSM.Set2DAnimState(Actor2DAnimState.None);
				_item.FSM.StopFSM();
			}
			_item.initShow();
			_item.setLayer(WCGResCommon.WCG_C_LAYER_UNIT, WCGResCommon.WCG_C_LAYER_UNIT_SHADOW, WCGResCommon.WCG_C_LAYER_TRIGGER);
			_item.setTrigger("idle");
			ALUGUICommon.setGameObjEnable(_item.gameObject, false);
		}

		void SLGResCacheInterface.discard()
		{
			discard();
		}
	}
}
