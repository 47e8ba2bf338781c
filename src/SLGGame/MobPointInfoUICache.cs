/*
 * Pools instances of a point-info UI template under the prefab root of PointInfoCacheMgr,
 * registering itself with SLGGameResModule on construction. Its overrides instantiate and wrap a
 * copy, hide a returned one and discard a dropped one.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class MobPointInfoUICache : _AALUICacheController<GUIWndMobPointInfo, GUIMonoMobPointInfo>,SLGResCacheInterface
    {
        private Transform _m_tParentTrans;

        public MobPointInfoUICache(int _minCount, int _maxCount) : base(_minCount, _maxCount)
		{
			// The parent is read once here, so PointInfoCacheMgr must already have its
			// PrefabRootGo when a cache is built.
			_m_tParentTrans = Singleton<PointInfoCacheMgr>.instance.PrefabRootGo.transform;

			SLGGameResModule.instance.AddResCache(this);
		}

		protected override GUIWndMobPointInfo _createItem(GUIMonoMobPointInfo _template)
		{
			if (null == _template)
			{
				return null;
			}

			var go = GameObject.Instantiate(_template);
			if (null == go)
			{
				return null;
			}
			
			// Each copy is placed at the parent's origin with unit scale.
			go.transform.SetParent(_m_tParentTrans);
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			var res = new GUIWndMobPointInfo(go);
			if (null == res)
			{
				ALCommon.releaseGameObj(go);
				return null;
			}
			
			return res;
		}

		protected override string _warningTxt => "MobPointInfoUICache";
		
		protected override void _discardItem(GUIWndMobPointInfo _item)
		{
			_item?.discard();
		}

		protected override void _onInit(GUIMonoMobPointInfo _template)
		{
			return;
		}

		protected override void _resetItem(GUIWndMobPointInfo _item)
		{
			_item?.hideWnd();
		}
    }
}
