using Entitas;
using TrueSync;
using XLua;     

namespace SLGBattle
{
     /// <summary>
     /// InstanceId is a primary index, so reusing a live id makes Entitas throw.
     /// </summary>
     [Logic]
    public class BulletInstanceComponent : IComponent
    {
        [Entitas.CodeGeneration.Attributes.PrimaryEntityIndex]
        public int InstanceId;
        public SLGGame.RefData.Bullet BulletRef;
        public int SkillRefId;

        /// <summary>
        /// FP and TSVector keep these values fixed-point, so they are identical on every peer.
        /// </summary>
        public FP BulletRadius;
        public ActorData CasterActorRef;
        public FP CasterRadius;
        public uint CasterInstanceId;
        public ActorData InjuredActorRef;
        public FP InjuredRadius;
        public uint InjuredInstanceId;
        public FP CreateTime;
        public TSVector BeginPos;
        public TSVector EndPos;
        public bool IsCastSkill;
    }
}
