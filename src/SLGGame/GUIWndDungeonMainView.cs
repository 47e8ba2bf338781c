using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The dungeon main view: while it exists the chapter window is open at the chapter
    /// DungeonsModule.BizDungeons last recorded (its first level), or at the latest chapter of
    /// that type when none is recorded. It removes itself once the chapter window is closed, so
    /// GUIManager.ShowWnd can open it again.
    /// </summary>
    public class GUIWndDungeonMainView : MonoBehaviour
    {
        private bool opened;

        private void Start()
        {
            EnumDungeonsType type = DungeonsModule.BizDungeons.CurrType;
            int chapterId = type == EnumDungeonsType.Normal ? DungeonsModule.BizDungeons.CurrNormalDungeons : DungeonsModule.BizDungeons.CurrEliteDungeons;
            int levelId = chapterId != 0 ? DungeonsModule.BizDungeons.GetFirstLevelId(chapterId, type) : 0;
            if (levelId != 0)
            {
                GUIWndChapter.instance.OpenWndByLevelID(levelId);
            }
            else
            {
                GUIWndChapter.instance.OpenLatestWnd(type);
            }
            opened = true;
        }

        private void Update()
        {
            if (opened && !GUIWndChapter.instance.isShow)
            {
                Destroy(gameObject);
            }
        }
    }
}
