/*
 * Copies one ActorLvl table record into a struct and gathers the trigger effects of its skills,
 * grouped by trigger type. The constructor reads the scalar fields and keeps only the first active
 * skill entry. It then calls GetPassiveSkills for each id in SkillIdList and for the birth, death
 * and attack-anger skill ids.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGBattle {
    public struct ActorLvlData{
        public int AttackSkillId;
        public int DeathSkillId;
        public int AttackGetAngerSkillId;
        public float ModelScale;
        public int ActiveSkillId;
        public int Size;
        public int BirthSkillId;
        public Dictionary<int, List<SkillTriggerEffect>> ActorPassiveSkills;
        public StructCommonResource Model;
        public ActorLvlData(ActorLvl _data){
			AttackSkillId = _data.AttackSkillId;
			DeathSkillId = _data.DeathSkillId;
			AttackGetAngerSkillId = _data.AttackGetAngerSkillId;
			// The table value is scaled by 0.0001, so 10000 becomes 1.0. Size is then ceil(1.0),
			// which is 1, and a scale of 0 gives 0.
			ModelScale = _data.ModelScale * 0.0001f;
			Size = (int)Math.Ceiling(ModelScale);
			ActiveSkillId = _data.ActiveSkillId(0);
			Model = _data.Model.Value;
			BirthSkillId = _data.BirthSkillId;
			// Every field is assigned before the GetPassiveSkills calls, because a struct
			// constructor may not call an instance method until then; the dictionary must also
			// exist before those calls add to it.
			ActorPassiveSkills = new Dictionary<int, List<SkillTriggerEffect>>();
			for(var i=0; i<_data.SkillIdListLength; ++i)
				GetPassiveSkills(_data.SkillIdList(i));
			GetPassiveSkills(BirthSkillId);
			GetPassiveSkills(DeathSkillId);
			GetPassiveSkills(AttackGetAngerSkillId);
		}
		/// <summary>
		/// Looks up the skill's level record, then each trigger effect it lists, and files the
		/// effect under its TriggerType. An id of 0 is skipped, and a repeated id adds its effects
		/// to the lists a second time.
		/// </summary>
		public void GetPassiveSkills(int _skillId) {
			if (_skillId != 0) {
				var skillLevelData = SkillLevelTable.SkillLevelsByKey (_skillId);
				for (var i = 0; i < skillLevelData.IntoSkillTriggerEffectLength; i++) {
					var key = skillLevelData.IntoSkillTriggerEffect (i);
					var skillTriggerEffectData = SkillTriggerEffectTable.SkillTriggerEffectsByKey (key);
					// The trigger type is cast to sbyte and then widened to the int dictionary
					// key.
					var type = (sbyte) skillTriggerEffectData.TriggerType;
					if (!ActorPassiveSkills.ContainsKey (type)) {
						ActorPassiveSkills.Add (type, new List<SkillTriggerEffect> ());
					}
					ActorPassiveSkills[type].Add (skillTriggerEffectData);
				}
			}
        }
	}
}
