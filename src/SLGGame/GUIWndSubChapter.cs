/*
 * Shows a chapter header. SetChapterData stores the chapter and dungeon type, loads the background
 * texture when the widget has a background image, sets the localized chapter name, switches
 * between the normal and elite backdrops, and shows the window. Level sub-windows are cloned from
 * monoLevel under goParent by addItemWnd and exposed through ItemWndList. _onDiscard discards each
 * level sub-window along with the sprite wrapper.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	public class GUIWndSubChapter : _ATALBasicUISubWnd<GUIMonoSubChapter>
	{
		WCGGuiWndSprite _m_wIconBg;

        private List<GUIWndSubLevel> _m_lItemWndList;
        public RefData.ChapterDoc chapterRef;
        private RefData.EnumDungeonsType dungeonType;

        public List<GUIWndSubLevel> ItemWndList
        {
            get
            {
                return _m_lItemWndList;
            }
        }

		public GUIWndSubChapter(GUIMonoSubChapter _wnd) : base(_wnd) 
        {
            _m_lItemWndList = new List<GUIWndSubLevel>();
        }

		protected override void _onWndInitDone()
		{
			// imgBg is optional. Without it _m_wIconBg stays null, and SetChapterData skips the
			// texture.
			if (null != wnd.imgBg)
			{
				_m_wIconBg = new WCGGuiWndSprite(wnd.imgBg);
			}
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}
		
		/// <summary>
		/// Reset releases only the texture and keeps the wrapper for reuse; _onDiscard destroys the
		/// wrapper.
		/// </summary>
		protected override void _onReset()
		{
			if (_m_wIconBg != null)
			{
				_m_wIconBg.discardTexture();
			}
		}
		
		protected override void _onDiscard()
		{
			if (_m_wIconBg != null)
			{
				_m_wIconBg.discard();
			}
			_m_wIconBg = null;

            if(_m_lItemWndList!=null)
            {
                for(int i=0;i<_m_lItemWndList.Count;i++)
                {
                    _m_lItemWndList[i].discard();
                }
            }
		}

        public void SetChapterData(RefData.ChapterDoc _chapter, RefData.EnumDungeonsType _type)
        {
            chapterRef = _chapter;

            dungeonType = _type;

            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                _m_wIconBg.setTexture(_chapter.SceneChapter.Value.MainId, _chapter.SceneChapter.Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.txtChapterName,SLGLanguageSqlite.instance.GetLanguage(_chapter.Name));

            // Normal and Elite each enable exactly one backdrop. Any other dungeon type hides
            // both.
            ALUGUICommon.setGameObjEnable(wnd.goNormalChapterBg, _type == RefData.EnumDungeonsType.Normal);
            ALUGUICommon.setGameObjEnable(wnd.goEliteChpterBg, _type == RefData.EnumDungeonsType.Elite);

            showWnd();
        }

        private GUIWndSubLevel addItemWnd()
        {
            GUIMonoSubLevel sub = GameObject.Instantiate(wnd.monoLevel);

            GUIWndSubLevel subWnd = new GUIWndSubLevel(sub);
            subWnd.wnd.transform.SetParent(wnd.goParent.transform);
            subWnd.wnd.transform.localPosition = Vector3.zero;
            // After reparenting, the scale is set to one so the clone takes its size from the
            // parent.
            subWnd.wnd.transform.localScale = Vector3.one;
            subWnd.showWnd();

            return subWnd;
        }
    }
}
