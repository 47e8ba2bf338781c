/*
 * Keeps one shared registry of loaded bubble effect models keyed by main and sub id, and registers
 * itself with SLGGameResModule when built. The base core calls _createLoadedObjInfo for each id
 * pair; that info gives the asset path and object name, names SLGGameResModule as its resource
 * core, and makes ModelResObj holders that point back at it. A clone request returns the loaded
 * GameObject itself, so releasing a clone does nothing.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using GarvaFen;

namespace SLGGame
{
	public class BubbleModelResCore : _ATALObjCore<GameObject>, SLGResCoreInterface {
		public BubbleModelResCore() {
			SLGGameResModule.instance.AddResCore (this);
		}
		
		/// <summary>
		/// The static field initializer builds the core; the getter makes a new one, which
		/// registers itself again, only if that field is null.
		/// </summary>
		public static BubbleModelResCore instance
		{
			get
			{
				if(_g_instance == null)
				{
					_g_instance = new BubbleModelResCore();
				}
				
				return _g_instance;
			}
		}
		
		private static BubbleModelResCore _g_instance = new BubbleModelResCore();


		public void discard()
		{
			_m_dLoadedObjInfoDic.Clear ();
		}


		protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId) {
			return new BubbleModelLoadedObjInfo (_mainId, _subId);
		}


		private class BubbleModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject> {

			protected internal BubbleModelLoadedObjInfo(ResourcesBubbleIndex _indexInfo) : base(_indexInfo) {

			}

			protected internal BubbleModelLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) {
				
			}


			/// <summary>
			/// For an info with mainId 12 and subId 3 this gives "sfx/sfx_12", and _getObjName
			/// gives "sfx_12_3"; both read the info's own mainId and subId.
			/// </summary>
			protected override string _getAssetPath(int _mainId, int _subId) {
				return "sfx/sfx_" + mainId;
			}

			protected override string _getObjName(int _mainId, int _subId) {
				return "sfx_" + mainId + "_" + subId;
			}

			protected override ALResourceCore _getALResourceCore() {
				return SLGGameResModule.instance;
			}

			protected override _ATALObjCore<GameObject> _getObjCore() {
				return BubbleModelResCore.instance;
			}

			protected override _ATALObjResObj<GameObject> _createResObj() {
				return new ModelResObj(this);
			}

			public override GameObject _cloneObj () {
				return obj;
			}
			
			public override void _releaseCloneObj (GameObject _obj)
			{
			}

			protected override void _onInitObj(GameObject _obj) {
			}

			protected override void _onDiscard() {
			}
		}


		private class ModelResObj : _ATALObjResObj<GameObject> {
			
			protected internal ModelResObj(_ATALLoadedObjInfo<GameObject> _loadedInfo) : base(_loadedInfo) {
				
			}
			
			public override _ATALObjResObj<GameObject> cloneResObj()
			{
				return new ModelResObj(loadedInfo);
			}
		}
	}
}
