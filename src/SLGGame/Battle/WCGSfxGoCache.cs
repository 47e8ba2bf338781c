/*
 * Pools copies of one effect template under a fixed root transform. It supplies the create, reset
 * and discard steps that the base cache controller calls, with the given minimum and maximum
 * counts.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// 一种特效(主id, 子id)的对象池: 由已加载的特效模板复制, 缓存的特效挂在给定的根节点下并隐藏
	/// </summary>
	public class WCGSfxGoCache : _AALCacheController<WCGSfxMono, WCGSfxMono>
	{
		private readonly int _m_iMainId;
		private readonly int _m_iSubId;
		private readonly long _m_lMergeIndex;
		private readonly Transform _m_tRoot;

		public WCGSfxGoCache(int _mainId, int _subId, long _mergeIndex, Transform _root, int _maxCount, int _minCount)
			: base(_minCount, _maxCount)
		{
			_m_iMainId = _mainId;
			_m_iSubId = _subId;
			_m_lMergeIndex = _mergeIndex;
			_m_tRoot = _root;
		}

		protected override string _warningTxt { get { return StringUtil.StringBuild("WCGSfxGoCache ", _m_iMainId, ",", _m_iSubId); } }

		protected override WCGSfxMono _createItem(WCGSfxMono _template)
		{
			return UnityEngine.Object.Instantiate(_template, _m_tRoot);
		}

		protected override void _discardItem(WCGSfxMono _item)
		{
			ALCommon.releaseGameObj(_item);
		}

		protected override void _onInit(WCGSfxMono _template)
		{
		}

		protected override void _resetItem(WCGSfxMono _item)
		{
			// 放回的特效回到根节点下并隐藏, 取出的人负责激活
			_item.transform.SetParent(_m_tRoot, false);
			_item.gameObject.SetActive(false);
		}
	}
}
