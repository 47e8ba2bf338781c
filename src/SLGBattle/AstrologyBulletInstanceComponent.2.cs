using Entitas;
using TrueSync;
using XLua;     

namespace SLGBattle
{
     /// <summary>
     /// Unlike BulletInstanceComponent, it holds the bullet reference as an int and has no index.
     /// </summary>
     [Logic]
    public class AstrologyBulletInstanceComponent : IComponent
    {
        public FP CreateTime;
        public uint CasterInstanceId;
        public uint TargetInstanceId;
        public int BulletRef;
        public int SkillRefId;
        public bool IsCastSkill;
        public TSVector BeginPos;
    }
}
