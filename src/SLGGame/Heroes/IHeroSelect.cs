using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 英雄选择界面的选择规则：哪些英雄列出、怎样排序、能选几个、哪个已选
    /// 各个用到英雄选择的功能（酒馆任务、回收、任职）各自实现
    /// </summary>
    public interface IHeroSelect
    {
        /// <summary>最多可选的英雄数</summary>
        int MaxSelectNum { get; }

        /// <summary>设置已选的英雄数</summary>
        void SetSelectNum(int _num);

        /// <summary>英雄是否已被选中</summary>
        bool GetSelectedItem(int _heroId);

        /// <summary>已选满</summary>
        bool IsMaxSelectNum();

        /// <summary>列表的排序</summary>
        int SelectSort(DataHero _hero1, DataHero _hero2);

        /// <summary>英雄是否列出</summary>
        bool PredicateHero(DataHero _hero);

        /// <summary>英雄能否被选</summary>
        bool CanSelectHero(int _heroId);
    }
}
