using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// The skill level row a cast was made with, kept on the cast's Skill component.
    /// </summary>
    public class SkillLevelData
    {
        public int Id;
        public SkillLevel SkillLevelRef;

        public SkillLevelData(SkillLevel _skillLevel)
        {
            Id = _skillLevel.Id;
            SkillLevelRef = _skillLevel;
        }
    }
}
