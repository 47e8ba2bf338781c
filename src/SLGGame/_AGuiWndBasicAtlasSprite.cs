/*
 * Shows world-map atlas sprites on a SpriteRenderer that each subclass supplies through
 * _getSpriteRenderer. setTexture stores the requested main and sub id as the target and skips the
 * work when they match the current target. Otherwise, once the world-map ground asset bundle is
 * loaded, it fetches the sprite by name through TransitionUtil and assigns it at once. opSerialize
 * counts set and discard calls, so a caller can tell whether a newer request came after its own.
 * gray and disGray switch the renderer's material between the shared gray material and none.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGGame;
using XLua;
using GarvaFen;

namespace SLGGame
{
	public abstract class _AGuiWndBasicAtlasSprite
	{
		/// <summary>
		/// Raised on every setTexture call, including repeats of the current target, and on
		/// discardTexture; a null AtlasSpriteIndex leaves it unchanged.
		/// </summary>
		private int _m_iOpSerialize = 0;
		public int opSerialize {
			get{return _m_iOpSerialize;}
		}


		//以下为了优化代码, 提高重用率的成员变量
		private int _m_iMainId = 0;
		private int _m_iSubId = 0;
		private string _m_iName;

		private int _m_iTargetMainId = 0;
		private int _m_iTargetSubId = 0;
		private string _m_iTargetName = string.Empty;

		private ALResObjSingleContainer _m_scSingleResContainer = new ALResObjSingleContainer();


		/// <summary>
		/// Clears only the shown sprite and current ids; the target ids stay, so a later setTexture
		/// with the same ids returns early and does not put the sprite back.
		/// </summary>
		public void discardShowTexture()
		{
			if(null != _getSpriteRenderer())
			{
				_getSpriteRenderer().sprite = null;
			}

			_m_iMainId = 0;
			_m_iSubId = 0;
		}

		public void discardTexture()
		{
			_m_iOpSerialize++;

			if(null != _getSpriteRenderer())
			{
				_getSpriteRenderer().sprite = null;
			}

			_m_scSingleResContainer.discard();

			_m_iMainId = 0;
			_m_iSubId = 0;

			_m_iTargetMainId = 0;
			_m_iTargetSubId = 0;
			_m_iTargetName = string.Empty;
		}

		public virtual void discard()
		{
			discardTexture();
			disGray();
		}


		public void setTexture(AtlasSpriteIndex _spriteIndex)
		{
			if(null == _spriteIndex)
			{
				return;
			}
			
			_m_iOpSerialize++;
			
			// Example: after setTexture(5, 2), a second setTexture(5, 2) returns here without
			// reloading; discardTexture zeroes the target, so the next call loads again.
			if(_m_iTargetMainId == _spriteIndex.mainId && _m_iTargetSubId == _spriteIndex.subId)
			{
				return;
			}
			
			_m_iTargetMainId = _spriteIndex.mainId;
			_m_iTargetSubId = _spriteIndex.subId;

			// Sprites come from the world-map ground bundle, so without it the call logs an error
			// and leaves the renderer's current sprite in place.
			if (SLGGameResModule.instance.GetLoadedAssetBundle(DmConstant.WorldMapGroundAssetBundlePath) == null)
			{
				UnityEngine.Debug.LogError("大地图图集没有被正确加载.");
				return;
			}

			_onSpriteLoaded(_spriteIndex);
		}

		public void setTexture(int _mainId, int _subId)
		{
			_m_iOpSerialize++;
			
			if(_m_iTargetMainId == _mainId && _m_iTargetSubId == _subId)
			{
				return;
			}
			
			_m_iTargetMainId = _mainId;
			_m_iTargetSubId = _subId;

			if (SLGGameResModule.instance.GetLoadedAssetBundle(DmConstant.WorldMapGroundAssetBundlePath) == null)
			{
				UnityEngine.Debug.LogError("大地图图集没有被正确加载.");
				return;
			}

			_onSpriteLoaded(_mainId, _subId);
		}

		private UnityEngine.Sprite loadSprite(AtlasSpriteIndex _spriteIndex) {
			string spriteName = AtlasSpriteIndex.getObjName (_spriteIndex.mainId, _spriteIndex.subId);
			return TransitionUtil.GetWorldMapSprite (spriteName);
		}

		private UnityEngine.Sprite loadSprite(int _mainId, int _subId) {
			string spriteName = AtlasSpriteIndex.getObjName (_mainId, _subId);
			return TransitionUtil.GetWorldMapSprite (spriteName);
		}

		private void _onSpriteLoaded(AtlasSpriteIndex _spriteIndex) {
			UnityEngine.Sprite sprite = loadSprite (_spriteIndex);
			_getSpriteRenderer().sprite = sprite;
		}

		private void _onSpriteLoaded(int _mainId, int _subId) {
			UnityEngine.Sprite sprite = loadSprite (_mainId, _subId);
			_getSpriteRenderer().sprite = sprite;
		}

		public UnityEngine.Sprite GetSprite(AtlasSpriteIndex _spriteIndex) {
			return loadSprite (_spriteIndex);
		}

		public UnityEngine.Sprite GetSprite(int _mainId, int _subId) {
			return loadSprite (_mainId, _subId);
		}

		public void gray()
		{
			if(null != _getSpriteRenderer() && _getSpriteRenderer().material != SLGGameCommonInfo.instance.obj.guiGrayMat)
			{
				_getSpriteRenderer().material = SLGGameCommonInfo.instance.obj.guiGrayMat;
			}
		}
		
		public void disGray()
		{
			if(null != _getSpriteRenderer() && _getSpriteRenderer().material != null)
			{
				_getSpriteRenderer().material = null;
			}
		}


		protected abstract SpriteRenderer _getSpriteRenderer();
	}
}
