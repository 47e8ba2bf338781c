/*
 * Reuses the barracks page and overrides only the barracks type, so the building, the listed docs
 * and the recruit all come from the magic barracks.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面里魔法兵营的页：与兵营的页相同，列魔法兵营的士兵
    /// </summary>
    public class GUIWndSubMagicBarrack : GUIWndSubBarrack
    {
        public GUIWndSubMagicBarrack(GUIMonoSubBarrack _wnd) : base(_wnd)
        {
        }

        protected override EnumBarracksType _barracksType
        {
            get { return EnumBarracksType.MagicBarracks; }
        }
    }
}
