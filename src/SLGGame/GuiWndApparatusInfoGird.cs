/*
 * Builds a per-level table for one equipment record, astrology record or science record. Init
 * looks up the requested record and derives the column headings from it. It then fills infoList
 * with rows of the same family, found by keeping the key's hundreds and replacing the last two
 * digits with a level. setItemCount sizes the grid to that list, and _refreshItemwnd passes each
 * row's cell strings from GetContents, with the current level, to the row item. currentType, set
 * in Init, decides how GetContents casts and formats every stored row, and infoList exists only
 * once _onWndInitDone has run.
 */
using System.Collections.Generic;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiWndApparatusInfoGird : _AALUGUIBasicGridSubWnd<GuiMonoBuildingInfoItem, GuiMonoBuildingInfoGrid, GuiWndApparatusInfoItem>
    {
        public GuiWndApparatusInfoGird(GuiMonoBuildingInfoGrid _containerMono)
            : base(_containerMono)
        {
        }

        /// <summary>
        /// Rows of the table in display order; their element type depends on currentType
        /// (ArmyApparatus, AstrologyDoc or ScienceDoc). Null until _onWndInitDone creates it.
        /// </summary>
        private List<IFlatbufferObject> infoList;
        /// <summary>
        /// Level handed to every row so the matching row gets the selected background; Init's
        /// default of -1 matches no row, since rows are numbered from 1.
        /// </summary>
        private int currentLevel;
        /// <summary>
        /// Kind of record held in infoList; GetContents switches on it to choose the cast, so it
        /// must always agree with the list contents.
        /// </summary>
        private EArmsType currentType;
        /// <summary>
        /// Column headings computed in Init: one per attribute of an equipment record, and a single
        /// heading for astrology and science.
        /// </summary>
        public string[] titles;

        #region override

        protected override GuiWndApparatusInfoItem _createItemWnd(GuiMonoBuildingInfoItem _itemMono)
        {
            return new GuiWndApparatusInfoItem(_itemMono);
        }

        protected override void _onDiscard()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onWndInitDone()
        {
            // Init clears this list and _refreshItemwnd reads it, so both depend on this step
            // having run first.
            infoList = new List<IFlatbufferObject>();
        }

        protected override void _refreshItemwnd(GuiWndApparatusInfoItem _itemWnd, int _itemIdx)
        {
            // Skips refreshes that arrive before init or for a slot past the end of the list.
            if (null == infoList)
            {
                return;
            }

            if (_itemIdx >= infoList.Count)
            {
                return;
            }

            // Row index is shown as level index+1, so row 0 is level 1; the row whose level equals
            // currentLevel is drawn as selected.
            _itemWnd.setContent(GetContents(_itemIdx), currentLevel, _itemIdx + 1);
        }

        #endregion

        public void Init(EArmsType _type, int _id, int _level = -1)
        {
            // Clearing first lets Init be called again for another record, dropping the previous
            // rows.
            infoList.Clear();
            currentLevel = _level;
            currentType = _type;
            switch (_type)
            {
                case EArmsType.Apparatus:
                    var info = ArmyApparatusTable.ArmyApparatussByKey(_id);
                    // Headings come from the requested record's attributes, and GetContents reads
                    // each row's attributes in the same positions.
                    titles = new string[info.AppAttributeLength];
                    for (var i = 0; i < info.AppAttributeLength; i++)
                    {
                        titles[i] = SLGLanguageSqlite.instance.GetLanguage("Apparatus_" + info.AppAttribute(i).Value.AppAttributeType.ToString());
                    }

                    // Takes levels 2 to 31 of the family: for key 10507 the base is 10500, so the
                    // rows are keys 10502 through 10531, 30 rows in all.
                    for (int i = 2; i <= 31; i++)
                    {
                        infoList.Add(ArmyApparatusTable.ArmyApparatussByKey((info.Id / 100 * 100) + i));
                    }
                    break;
                case EArmsType.Astrology:
                    var astorlogyInfo = RefData.AstrologyDocTable.AstrologyDocsByKey(_id);
                    var typeInfo = RefData.AstrologyTypeDocTable.AstrologyTypeDocsByKey(astorlogyInfo.PassiveType);
                    titles = new string[1];
                    titles[0] = SLGLanguageSqlite.instance.GetLanguage("CollegeTechnologyEffect");
                    // One row per level up to the type's maximum; key 30204 with SkillLvMax 10
                    // gives rows 30201 to 30210.
                    for (var i = 1; i <= typeInfo.SkillLvMax; i++)
                    {
                        infoList.Add(RefData.AstrologyDocTable.AstrologyDocsByKey(astorlogyInfo.Id / 100 * 100 + i));
                    }
                    break;
                case EArmsType.Science:
                    var scienceInfo = RefData.ScienceDocTable.ScienceDocsByKey(_id);
                    var scienceTypeInfo = RefData.ScienceTypeDocTable.ScienceTypeDocsByKey(scienceInfo.ScienceId);
                    titles = new string[1];
                    // LevelUpDes chooses between a generic effect heading and the type's own
                    // introduction text; GetContents makes the same choice for the cells.
                    if (scienceTypeInfo.LevelUpDes)
                    {
                        titles[0] = SLGLanguageSqlite.instance.GetLanguage("CollegeTechnologyEffect");
                    }
                    else
                    {
                        titles[0] = SLGLanguageSqlite.instance.GetLanguage(scienceTypeInfo.ScienceIntroduce.ToString());
                    }

                    // Same key scheme as astrology, bounded by ScienceLvLimt.
                    for (var i = 1; i <= scienceTypeInfo.ScienceLvLimt; i++)
                    {
                        infoList.Add(RefData.ScienceDocTable.ScienceDocsByKey(scienceInfo.Id / 100 * 100 + i));
                    }
                    break;
            }


            refreshAllItem();
        }

        /// <summary>
        /// Builds the cell strings for row _index from the stored record; the array length decides
        /// how many labels the row item shows.
        /// </summary>
        public string[] GetContents(int _index)
        {
            string[] contents = null;
            switch (currentType)
            {
                case EArmsType.Apparatus:
                    var info = (ArmyApparatus)infoList[_index];
                    contents = new string[info.AppAttributeLength];
                    for (var i = 0; i < info.AppAttributeLength; i++)
                    {
                        // For magic wheels the first attribute is stored in hundredths: 1250
                        // becomes 1250/100 = 12.5, printed as 12.5% by the 0.## format. Every
                        // other attribute prints as its raw integer.
                        if (info.AppType == EnumAppType.MagicWheel && i == 0)
                        {
                            contents[i] = (info.AppAttribute(i).Value.AppAttributeValue / 100f).ToString("0.##") + "%";
                        }
                        else
                        {
                            contents[i] = info.AppAttribute(i).Value.AppAttributeValue.ToString();
                        }
                    }
                    break;
                case EArmsType.Astrology:
                    var astorlogyInfo = (AstrologyDoc)infoList[_index];
                    // The growth description comes from the skill level table under the same key
                    // as the astrology row; its numeric arguments are trimmed to at most two
                    // decimals before being filled into the text.
                    var upLv = RefData.SkillLevelTable.SkillLevelsByKey(astorlogyInfo.Id);
                    contents = new string[1];
                    var args = new object[upLv.DescArgsLength];
                    for (var i = 0; i < upLv.DescArgsLength; i++)
                    {
                        args[i] = upLv.DescArgs(i).ToString("0.##");
                    }
                    contents[0] = SLGLanguageSqlite.instance.getLanguage(upLv.GrowthDesc, args);
                    break;
                case EArmsType.Science:
                    var scienceInfo = (ScienceDoc)infoList[_index];
                    var scienceTypeInfo = RefData.ScienceTypeDocTable.ScienceTypeDocsByKey(scienceInfo.ScienceId);
                    contents = new string[1];
                    bool isValue = false;
                    var value = GetScienceValue(scienceInfo.SciencePlusType, scienceInfo.Id, out isValue);
                    // With LevelUpDes the cell is the introduction text, with a placeholder
                    // replaced by the row's level when one is present; otherwise the cell shows
                    // the bonus value.
                    if (scienceTypeInfo.LevelUpDes)
                    {
                        var content = SLGLanguageSqlite.instance.getLanguage(scienceTypeInfo.ScienceIntroduce);
                        if (content.Contains("{"))
                        {
                            contents[0] = string.Format(content, scienceInfo.ScienceLv);
                        }
                        else
                        {
                            contents[0] = content;
                        }
                    }
                    else
                    {
                        // Flat values print as they are. Percentage bonuses, already divided by
                        // 100 in GetScienceValue, print with two decimals, so a stored 1500 shows
                        // as 15.00%.
                        if (isValue)
                            contents[0] = value.ToString();
                        else
                            contents[0] = StringUtil.StringBuild(value.ToString("f2"), "%");
                    }
                    break;
            }
            return contents;
        }

        /// <summary>
        /// Reads the bonus from the table chosen by type, using the science row's own key.
        /// Value-type buffs return the stored number and set isValue; any other value type returns
        /// the number divided by 100.
        /// </summary>
        private float GetScienceValue(EnumSciencePlusType type, int id, out bool isValue)
        {
            float value = 0;
            switch (type)
            {
                case EnumSciencePlusType.PassiveSkill:
                    //被动技能
                    var skill = RefData.PassiveSkillDocTable.PassiveSkillDocsByKey(id);
                    value = skill.BuffValueType == EnumBuffValueType.Value ? skill.Value : skill.Value / 100f;
                    isValue = skill.BuffValueType == EnumBuffValueType.Value;
                    return value;
                case EnumSciencePlusType.BuildingBuff:
                    //建筑buff
                    var buffBuilding = RefData.BuildingBuffDocTable.BuildingBuffDocsByKey(id);
                    value = buffBuilding.BuffValueType == EnumBuffValueType.Value ? buffBuilding.BuffValue : buffBuilding.BuffValue / 100f;
                    isValue = buffBuilding.BuffValueType == EnumBuffValueType.Value;
                    return value;
                case EnumSciencePlusType.PlayerBuff:
                    //玩家buff
                    var playBuff = RefData.PlayerBuffDocTable.PlayerBuffDocsByKey(id);
                    value = playBuff.BuffValueType == EnumBuffValueType.Value ? playBuff.BuffValue : playBuff.BuffValue / 100f;
                    isValue = playBuff.BuffValueType == EnumBuffValueType.Value;
                    return value;
            }
            // Plus types not listed here give 0 with isValue false, which GetContents shows as
            // 0.00%.
            isValue = false;
            return value;
        }


        /// <summary>
        /// 刷新所有数据
        /// </summary>
        private void refreshAllItem()
        {
            // With no list the grid is emptied rather than failing.
            if (null == infoList)
            {
                setItemCount(0);
                return;
            }

            setItemCount(infoList.Count);
        }
    }
}
