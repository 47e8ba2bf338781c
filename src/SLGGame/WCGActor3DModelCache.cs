/*
 * Pools instantiated copies of a race actor model for one SLGModelIndex, with bounds 1 and 50
 * passed to the base controller. It registers itself with SLGGameResModule, and every copy is
 * parented under a fresh root object named 3DModel_Root. Reset puts a returned copy back under
 * that root, shrinks it to zero, restarts its animator on idle and sets the unit layer.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class WCGActor3DModelCache :_AALCacheController<WCGActorRace, WCGActorRace>,SLGResCacheInterface
	{
		private SLGModelIndex _m_modelIndex;
		
		private GameObject _m_gRootGo;

		public WCGActor3DModelCache(SLGModelIndex _index) : base(1, 50)
		{
			_m_modelIndex = _index;
			_m_gRootGo = new GameObject();
			_m_gRootGo.name = "3DModel_Root";
			_m_gRootGo.transform.position = Vector3.zero;
			
			SLGGameResModule.instance.AddResCache(this);
		}

		/// <summary>
		/// 池中创建新Item
		/// </summary>
		protected override WCGActorRace _createItem(WCGActorRace _template)
		{
			if (null == _template)
			{
				return null;
			}

			var res = GameObject.Instantiate(_template);
			
			if (null != res.transform)
			{
				res.transform.SetParent(_m_gRootGo.transform);
			}

			return res;
		}

		/// <summary>
		/// 丢弃池中的Item
		/// </summary>
		protected override void _discardItem(WCGActorRace _item)
		{
			if (null == _item || null == _item.transform)
			{
				return;
			}
			
			ALCommon.releaseGameObj(_item);
		}

		/// <summary>
		/// Identifies this pool by its model index, e.g. main id 3 and sub id 7 give "3dmodel_3_7".
		/// </summary>
		protected override string _warningTxt => "3dmodel_" + _m_modelIndex.mainId + "_" + _m_modelIndex.subId;

		protected override void _onInit(WCGActorRace _template)
		{
			return;
		}

		/// <summary>
		/// 重置Item
		/// </summary>
		protected override void _resetItem(WCGActorRace _item)
		{
			if (null == _item || null == _item.transform)
			{
				return;
			}
			
			_item.transform.SetParent(_m_gRootGo.transform);
			// A zero scale keeps a pooled model invisible without deactivating it, so users must
			// restore the scale after taking one out.
			_item.transform.localScale = Vector3.zero;

			if (null != _item.animator)
			{
				// Speed goes back to 1 because a previous user may have paused or sped up the
				// animation.
				_item.animator.speed = 1;
				_item.animator.SetTrigger("idle");
			}
			
			_item.initShow();
			
			_item.setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
		}
	}
}
