using System;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// An actor's battle attributes, one value per EnumAttribute. Percent attributes (dodge to
    /// final damage reduction) are held as fractions, 0.15 for 15%. Beside them: the hero's
    /// active skill, its full troops and a wall's full HP. A buff's ActorProperties holds only the
    /// changes its buffs made.
    /// </summary>
    [Serializable]
    public class ActorProperties
    {
        private FP[] _m_Values = new FP[(int)EnumAttribute.magicRestraintBounus + 1];

        public int ActiveSkillID;
        public FP MaxTroops;
        public FP WallMaxHp;

        public FP Hp
        {
            get { return GetPropertiesVale(EnumAttribute.hp); }
            set { _m_Values[(int)EnumAttribute.hp] = value; }
        }

        public FP Anger
        {
            get { return GetPropertiesVale(EnumAttribute.anger); }
            set { _m_Values[(int)EnumAttribute.anger] = value; }
        }

        public FP AtkRange
        {
            get { return GetPropertiesVale(EnumAttribute.atkRange); }
            set { _m_Values[(int)EnumAttribute.atkRange] = value; }
        }

        public FP Troops
        {
            get { return GetPropertiesVale(EnumAttribute.troops); }
            set { _m_Values[(int)EnumAttribute.troops] = value; }
        }

        public FP SoldierHp
        {
            get { return GetPropertiesVale(EnumAttribute.soldierHp); }
            set { _m_Values[(int)EnumAttribute.soldierHp] = value; }
        }

        public FP HeroPhyAtk
        {
            get { return GetPropertiesVale(EnumAttribute.heroPhyAtk); }
            set { _m_Values[(int)EnumAttribute.heroPhyAtk] = value; }
        }

        /// <summary>
        /// An attribute outside the list (None included) is 0.
        /// </summary>
        public FP GetPropertiesVale(EnumAttribute _attribute)
        {
            var index = (int)_attribute;
            if (index <= 0 || index >= _m_Values.Length)
                return 0;
            return _m_Values[index];
        }

        public void AddPropertiesVale(EnumAttribute _attribute, FP _value)
        {
            var index = (int)_attribute;
            if (index <= 0 || index >= _m_Values.Length)
                return;
            _m_Values[index] += _value;
        }

        /// <summary>
        /// The attributes held as fractions; a buff adds its table value / 10000 to them, and to
        /// the others that share of the actor's own value.
        /// </summary>
        public bool IsPropertiesPercent(EnumAttribute _attribute)
        {
            return _attribute >= EnumAttribute.dodgeValue && _attribute <= EnumAttribute.finalDmgReduction;
        }

        /// <summary>
        /// Every attribute the struct lists is set; the others stay 0.
        /// </summary>
        public void InitBySerializableStruct(US2FS.US2FS_ActorProperties _serializableStruct)
        {
            if (_serializableStruct == null)
                return;
            ActiveSkillID = _serializableStruct.getActiveSkillID();
            MaxTroops = _serializableStruct.getMaxTroops();
            WallMaxHp = (FP)_serializableStruct.getWallMaxHp();
            var types = _serializableStruct.getAttributeType();
            var values = _serializableStruct.getAttributeValue();
            for (int i = 0; i < types.Count && i < values.Count; i++)
            {
                var index = types[i];
                if (index > 0 && index < _m_Values.Length)
                    _m_Values[index] = (FP)values[i];
            }
        }

        /// <summary>
        /// Only the attributes that are not 0 travel, as type and value pairs.
        /// </summary>
        public US2FS.US2FS_ActorProperties GetSerializableStruct()
        {
            var _serializableStruct = new US2FS.US2FS_ActorProperties();
            _serializableStruct.setActiveSkillID(ActiveSkillID);
            _serializableStruct.setMaxTroops((int)MaxTroops);
            _serializableStruct.setWallMaxHp((float)WallMaxHp);
            for (int i = 1; i < _m_Values.Length; i++)
            {
                if (_m_Values[i] == 0)
                    continue;
                _serializableStruct.addAttributeType(i);
                _serializableStruct.addAttributeValue((float)_m_Values[i]);
            }
            return _serializableStruct;
        }
    }
}
