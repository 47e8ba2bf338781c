using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Data holder for one line of a technology's description. Nothing here checks how ScienceLv
    /// and ScienceLvLimt relate, so whoever fills it decides.
    /// </summary>
    public class ScienceDescModel
    {
        /// <summary>
        /// 类型  1:纯属性增加 2: 特效效果
        /// </summary>
        public EnumSciencePlusType SciencePlusType { get; set; }
        /// <summary>
        /// 科技属性Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 基础属性
        /// </summary>
        public int ScienceLv { get; set; }
        /// <summary>
        /// 升级后属性
        /// </summary>
        public int ScienceLvLimt { get; set; }
        /// <summary>
        /// 描述文本
        /// </summary>
        public string DescTxt { get; set; }
    }


    /// <summary>
    /// Data holder for one tile of the technology tree. Each property is set on its own, so nothing
    /// here keeps IsLimit consistent with CurrentLevel and MaxLevel.
    /// </summary>
    public class ScienceIconModel
    {
        public bool IsUnLock { get; set; }
        /// <summary>
        /// 科技是不是正在升级
        /// </summary>
        public bool IsWorlking { get; set; }
        /// <summary>
        /// 科技达到升级上限
        /// </summary>
        public bool IsLimit { get; set; }
        /// <summary>
        /// 当前等级
        /// </summary>
        public int CurrentLevel { get; set; }
        /// <summary>
        /// 科技最大等级
        /// </summary>
        public int MaxLevel { get; set; }
        /// <summary>
        /// 科技Id（MainType*1000+subType）
        /// </summary>
        public int IconMainId { get; set; }
        /// <summary>
        /// 科技子Id
        /// </summary>
        public int IconSubId { get; set; }
        /// <summary>
        /// 科技名称
        /// </summary>
        public string Name { get; set; }
    }
}
