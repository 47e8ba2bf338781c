/*
 * One row of the talent bonus grid. SetItemInfo shows the level, the bonus value, a marker on the
 * row that matches the current level, and alternating backgrounds. GetValue looks up the bonus
 * record by plus type and id. A flat value is printed as is. Any other value type is divided by
 * 100 and printed with two decimals and a percent sign. For example, a raw 250 shows as "2.50%",
 * while a flat 30 shows as "30". The lifecycle hooks do nothing.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    //天赋加成Item
    public class GUIWndPlayerTalentBonusItem : _ATALUGUIBasicGridItemWnd<GUIMonoPlayerTalentBonusItem>
    {
        public GUIWndPlayerTalentBonusItem(GUIMonoPlayerTalentBonusItem _wnd):base(_wnd)
        {
            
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
            if (null == wnd)
            {
                return;
            }
        }

        public void SetItemInfo(MasterSkillDoc refdata,int currentLevel,int _index)
        {
            bool isValue = false;
            float value = GetValue(refdata.SciencePlusType, refdata.Id, out isValue);             
            ALUGUICommon.setLabelTxt(wnd.levelTxt,refdata.ScienceLv.ToString());
            if (isValue)
            {
                // Flat values use default float formatting, so 30 shows as "30".
                ALUGUICommon.setLabelTxt(wnd.contextTxt, value.ToString());
            }
            else
            {
               // Percentage values keep two decimals, e.g. 0.5 becomes "0.50%".
               ALUGUICommon.setLabelTxt(wnd.contextTxt, StringUtil.StringBuild(value.ToString("f2"),"%"));
            }
            
            // Only the row whose level equals the talent's current level shows the current marker.
            if (refdata.ScienceLv == currentLevel)
            {
                ALUGUICommon.setGameObjEnable(wnd.curGo, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.curGo, false);
            }

            // Even indexes show bg1 and odd indexes show bg2, so index 0 gets bg1 and index 1 gets
            // bg2.
            if(_index%2==0)
            {
                ALUGUICommon.setGameObjEnable(wnd.bg1Go, true);
                ALUGUICommon.setGameObjEnable(wnd.bg2Go, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.bg1Go, false);
                ALUGUICommon.setGameObjEnable(wnd.bg2Go, true);
            }

        }

        /// <summary>
        /// 获取加成数值
        /// </summary>
        /// <returns></returns>
        float GetValue(EnumSciencePlusType type, int id,out bool isValue)
        {
            // Stays 0 for the default case, which then displays as "0.00%".
            float value = 0f;
            switch (type)
            {
                case EnumSciencePlusType.PassiveSkill:
                    // The three record tables differ only in the field holding the amount: Value
                    // here, BuffValue in the other two.
                    var passiveskill = PassiveSkillDocTable.PassiveSkillDocsByKey(id);
                    value = passiveskill.BuffValueType == EnumBuffValueType.Value ? passiveskill.Value : (passiveskill.Value / 100.0f);
                    isValue = passiveskill.BuffValueType == EnumBuffValueType.Value ? true : false;
                    return value;
                case EnumSciencePlusType.BuildingBuff:
                    var buildingbuff = BuildingBuffDocTable.BuildingBuffDocsByKey(id);
                    value = buildingbuff.BuffValueType == EnumBuffValueType.Value ? buildingbuff.BuffValue : (buildingbuff.BuffValue / 100.0f);
                    isValue = buildingbuff.BuffValueType == EnumBuffValueType.Value ? true : false;
                    return value;
                case EnumSciencePlusType.PlayerBuff:
                    var playerBuff = PlayerBuffDocTable.PlayerBuffDocsByKey(id);
                    value = playerBuff.BuffValueType == EnumBuffValueType.Value ? playerBuff.BuffValue : (playerBuff.BuffValue / 100.0f);
                    isValue = playerBuff.BuffValueType == EnumBuffValueType.Value ? true : false;
                    return value;
                default:
                    // Unknown plus types are treated as percentages with value 0.
                    isValue = false ;
                    return value;
            }
        }
    }
}
