/*
 * Wraps one SpriteRenderer as a UI sprite and shows or hides it by activating or deactivating its
 * GameObject. The base class reaches the renderer through _getSpriteRenderer.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// UI界面类型Sprite
    /// </summary>
    public class GuiWndAtlasSprite : _AGuiWndBasicAtlasSprite
    {
        /// <summary>
        /// 精灵图类型
        /// </summary>
        private SpriteRenderer _m_riImageWnd;
        public GuiWndAtlasSprite(SpriteRenderer _image)
        {
            this._m_riImageWnd = _image;
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        public SpriteRenderer image
        {
            get { return this._m_riImageWnd; }
        }
        /// <summary>
        /// 显示图片
        /// </summary>
        public void showWnd()
        {
            if (null == this._m_riImageWnd)
                return;
            this._m_riImageWnd.gameObject.SetActive(true);
        }

        /// <summary>
        /// 隐藏图片
        /// </summary>
        public void hideWnd()
        {
            if (null == this._m_riImageWnd)
                return;
            // Releases the texture before deactivating the GameObject. If the renderer was never
            // set or has been discarded, hiding does nothing.
            this.discardTexture();
            this._m_riImageWnd.gameObject.SetActive(false);
        }
        public override void discard()
        {
            base.discard();
            // Clearing the field after the base discard makes later showWnd and hideWnd calls
            // return early, and makes _getSpriteRenderer return null.
            this._m_riImageWnd = null;
        }

        /// <summary>
        /// 图片类型
        /// </summary>
        /// <returns></returns>
        protected override SpriteRenderer _getSpriteRenderer()
        {
            return this._m_riImageWnd;
        }
    }

}
