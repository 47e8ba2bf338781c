/*
 * Wraps one Image and fills it with a sprite loaded by (main id, sub id). setTexture records the
 * target index, bumps an operation counter and starts an asynchronous load whose callback carries
 * that counter value. _onSpriteLoaded applies the result only if no later set or discard has moved
 * the counter; otherwise it discards the result. The applied sprite lives in a single-resource
 * container that discardTexture empties, so hideWnd and discard release it as well. Subclasses
 * change where sprites come from by overriding _loadSprite.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 界面图片控件的逻辑对象，按图片索引(主id, 子id)从游戏资源加载Sprite显示
    /// 重复设置相同的索引不重新加载，加载完成前又设置了其它索引时丢弃之前的结果
    /// </summary>
    public class WCGGuiWndSprite
    {
        private Image _m_iImageWnd;

        //每次设置或清除图片时递增，加载回调以此判断请求是否过期
        private int _m_iOpSerialize;
        /// <summary>
        /// Holds the index currently requested, with (0, 0) meaning none, so setTexture(0, 0) on a
        /// fresh or cleared object returns without loading anything.
        /// </summary>
        private int _m_iTargetMainId;
        private int _m_iTargetSubId;

        /// <summary>
        /// Owns the sprite that is applied to the image; discardTexture empties it.
        /// </summary>
        private ALResObjSingleContainer _m_scSingleResContainer;

        public WCGGuiWndSprite(Image _image)
        {
            _m_iImageWnd = _image;
            _m_iOpSerialize = 0;
            _m_iTargetMainId = 0;
            _m_iTargetSubId = 0;
            _m_scSingleResContainer = new ALResObjSingleContainer();
        }

        /// <summary>
        /// 显示图片的控件
        /// </summary>
        public Image image
        {
            get { return _m_iImageWnd; }
        }

        public void showWnd()
        {
            if (null == _m_iImageWnd)
                return;
            _m_iImageWnd.gameObject.SetActive(true);
        }

        /// <summary>
        /// 隐藏并释放图片
        /// </summary>
        public void hideWnd()
        {
            if (null == _m_iImageWnd)
                return;
            discardTexture();
            _m_iImageWnd.gameObject.SetActive(false);
        }

        public void setTexture(ALBasicResIndexInfo _spriteIndex)
        {
            if (null == _spriteIndex)
                return;
            setTexture(_spriteIndex.mainId, _spriteIndex.subId);
        }

        /// <summary>
        /// 设置玩家头像，_headIconId为头像表(MasterIconDoc)的id
        /// </summary>
        public void setTexture(int _headIconId)
        {
            MasterIconDoc _t_doc = MasterIconDocTable.MasterIconDocsByKey(_headIconId);
            // A head-icon row without an icon clears the image and the index instead of loading.
            if (null == _t_doc.MasterIcon)
            {
                discardTexture();
                return;
            }
            setTexture(_t_doc.MasterIcon.Value.MainId, _t_doc.MasterIcon.Value.SubId);
        }

        public void setTexture(int _mainId, int _subId)
        {
            _m_iOpSerialize++;
            if (_m_iTargetMainId == _mainId && _m_iTargetSubId == _subId)
                return;

            _m_iTargetMainId = _mainId;
            _m_iTargetSubId = _subId;

            // Captures the counter for this request. For example, two quick calls leave the first
            // callback holding 1 while the field reads 2, so only the second result is applied.
            int _t_serialize = _m_iOpSerialize;
            _loadSprite(_mainId, _subId, (_resObj) =>
            {
                _onSpriteLoaded(_t_serialize, _resObj);
            });
        }

        /// <summary>
        /// 从游戏资源加载Sprite
        /// </summary>
        protected virtual void _loadSprite(int _mainId, int _subId, Action<_ATALObjResObj<Sprite>> _delegate)
        {
            WCGGSpriteResCore.instance.loadObj(_mainId, _subId, _delegate);
        }

        private void _onSpriteLoaded(int _serialize, _ATALObjResObj<Sprite> _resObj)
        {
            if (null == _resObj)
                return;

            // A later request or a discard came in while loading.
            if (_serialize != _m_iOpSerialize || null == _m_iImageWnd)
            {
                _resObj.discard();
                return;
            }

            // Creates the sprite through the container so that the next discardTexture releases
            // it.
            _m_iImageWnd.sprite = _resObj.createObj(_m_scSingleResContainer, true);
        }

        /// <summary>
        /// 只清除显示的图片，保留目标索引，再次设置相同索引时不重新加载
        /// </summary>
        public void discardShowTexture()
        {
            if (null != _m_iImageWnd)
                _m_iImageWnd.sprite = null;
        }

        /// <summary>
        /// 清除图片并释放资源
        /// </summary>
        public void discardTexture()
        {
            // Bumping the counter makes any load still in flight discard its result when it
            // arrives.
            _m_iOpSerialize++;
            if (null != _m_iImageWnd)
                _m_iImageWnd.sprite = null;

            _m_scSingleResContainer.discard();

            _m_iTargetMainId = 0;
            _m_iTargetSubId = 0;
        }

        public void discard()
        {
            discardTexture();
            // With the image cleared, late callbacks discard their result, and showWnd and hideWnd
            // do nothing.
            _m_iImageWnd = null;
        }
    }
}
