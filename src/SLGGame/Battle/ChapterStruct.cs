using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 章节的键: 章节id与副本类型(普通/精英...), 以ChapterStructComparer比较
    /// </summary>
    public struct ChapterStruct
    {
        public int chapterId;
        public EnumDungeonsType adventureType;
    }
}
