/*
 * Fills the research detail panel for one science entry. InitWin reads the level doc for the
 * entry's Id, that doc's science type, and the doc at Id + 1 as the next level, then writes the
 * heading, score and effect text into the bound widgets. GetValue turns the effect row for a doc
 * id into a display number and reports whether it is a flat value or a percentage. Which texts
 * appear depends on where ScienceLv stands against ScienceLvLimt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
public class GUIWndScienceResearchDesc : _ATALBasicUISubWnd<GUIMonoScienceResearchDesc>
{
    private ScienceItemModel currentModel;

    public GUIWndScienceResearchDesc(GUIMonoScienceResearchDesc _wnd) : base(_wnd)
    {
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
            return;
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
       
    }

    protected override void _onDiscard()
    {
      
    }

    /// <summary>
    /// Returns without effect when the mono window is missing or _isLord is true. A level above
    /// ScienceLvLimt matches neither branch, so after nextValueTxt is cleared and nextDescGo is
    /// enabled the other labels keep their earlier text.
    /// </summary>
    public void InitWin(ScienceDescModel currentModel, bool _isLord = false)
    {
        if(null == wnd)
            return;
        if(_isLord!=true)
        {
            bool isValue = false;
            ALUGUICommon.setLabelTxt(wnd.nextValueTxt, string.Empty);
            int level = 0;
            // The next level is read from key Id + 1, so consecutive levels of one science are
            // expected to have consecutive keys.
            ScienceDoc currentLvDoc = ScienceDocTable.ScienceDocsByKey(currentModel.Id);
            ScienceTypeDoc scienceType = ScienceTypeDocTable.ScienceTypeDocsByKey(currentLvDoc.ScienceId);

            ALUGUICommon.setGameObjEnable(wnd.nextDescGo);
            if(currentModel.ScienceLv<currentModel.ScienceLvLimt)
            {
                float maxValue = 0;
                float descValue = 0;
                ScienceDoc maxLvDoc = ScienceDocTable.ScienceDocsByKey(currentModel.Id+1);
                // At level 0 nothing is researched yet, so the panel previews the first level's
                // effect and score, uses level 1 for the description template and hides the
                // increment label.
                if(currentModel.ScienceLv == 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.contentTxt, SLGLanguageSqlite.instance.getLanguage("LowerEffect"));
                    descValue = GetValue(currentModel.SciencePlusType, currentModel.Id + 1, out isValue);
                  
                    level = 1;
                    ALUGUICommon.setGameObjEnable(wnd.strengthUpTxt, false);
                    ALUGUICommon.setLabelTxt(wnd.strengthTxt, maxLvDoc.Score);
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.contentTxt, SLGLanguageSqlite.instance.getLanguage("CurrentEffect"));
                    descValue = GetValue(currentModel.SciencePlusType, currentModel.Id, out isValue);
                    maxValue = GetValue(currentModel.SciencePlusType, currentModel.Id + 1, out isValue);
                    level = currentModel.ScienceLv;

                    ALUGUICommon.setGameObjEnable(wnd.strengthUpTxt, true);
                    ALUGUICommon.setLabelTxt(wnd.strengthTxt, currentLvDoc.Score);
                    // Shows the score gain of the next level: a current Score of 120 and a next
                    // Score of 150 pass "+30" into the LordFraction text.
                    ALUGUICommon.setLabelTxt(wnd.strengthUpTxt,SLGLanguageSqlite.instance.getLanguage("LordFraction","+"+ (maxLvDoc.Score - currentLvDoc.Score).ToString() ));
                }
                
                // Types flagged LevelUpDes use a localized template instead of a number. A "{"
                // marks a placeholder that string.Format fills with the colored level; a template
                // without one is shown as is.
                if(scienceType.LevelUpDes)
                {
                    string tmpDes = SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt);
                    if(tmpDes.Contains("{"))
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, string.Format(tmpDes , "<color=#3D301FFF>" + level + "</color>"));
                    else 
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, tmpDes);
                }
                else if(isValue)
                {
                    // isValue here comes from the latest GetValue call, which in both branches
                    // reads Id + 1. Flat values print raw, and from level 1 a green gain follows:
                    // 50 now and 80 next show 50, then +30.
                    if(currentModel.ScienceLv == 0)
                    {
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt) + "<color=#3D301FFF>" + descValue.ToString() +"</color>");
                    }
                    else
                    {
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt) + "<color=#3D301FFF>" 
                        + descValue.ToString() + "</color><color=#109D06FF>"+SLGLanguageSqlite.instance.getLanguage("LordFraction","+"+(maxValue-descValue).ToString())+"</color>");
                    }
                }
                else
                {
                    // Percentages print with two decimals: 12.5 now and 15 next show "12.50%",
                    // then "+2.50%".
                    if(currentModel.ScienceLv == 0)
                    {
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt)
                            + StringUtil.StringBuild("<color=#3D301FFF>", descValue.ToString("f2"),"%" ,"</color>"));
                    }
                    else
                    {
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt) + StringUtil.StringBuild("<color=#3D301FFF>"
                        , descValue.ToString("f2") ,"%", "</color><color=#109D06FF>",SLGLanguageSqlite.instance.getLanguage("LordFraction","+"+ (maxValue-descValue).ToString("f2") + "%"),"</color>"));
                    }
                }
            }
            else if(currentModel.ScienceLv==currentModel.ScienceLvLimt)
            {
                // At the cap there is no next level, so the heading switches to the full effect,
                // the increment is hidden and the template gets the level uncolored.
                level = currentModel.ScienceLv;
                
                ALUGUICommon.setLabelTxt(wnd.contentTxt, SLGLanguageSqlite.instance.getLanguage("Full_scale_effect"));
                ALUGUICommon.setGameObjEnable(wnd.strengthUpTxt, false);

                if(scienceType.LevelUpDes)
                {
                    string tmpDes = SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt);
                    if(tmpDes.Contains("{"))
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, string.Format(tmpDes , level));
                    else 
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, tmpDes);
                }
                else
                {
                    // Without a template, the current value is appended with no gain suffix,
                    // either raw or as a two-decimal percentage.
                    var descValue = GetValue(currentModel.SciencePlusType, currentModel.Id, out isValue);
                    if(isValue)
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt) + descValue.ToString());
                    else
                        ALUGUICommon.setLabelTxt(wnd.nextDescTxt, SLGLanguageSqlite.instance.getLanguage(currentModel.DescTxt) + StringUtil.StringBuild(descValue.ToString("f2") ,"%"));
                }
            }
        }
    }

    /// <summary>
    /// Chooses the table from the plus type and reads the row keyed by id. Percentage rows are
    /// divided by 100, so a stored 1250 returns 12.5 with isValue false. Flat rows return unchanged
    /// with isValue true. An unknown type returns 0 with isValue false.
    /// </summary>
    private float GetValue(EnumSciencePlusType type, int id, out bool isValue)
    {
        float result = 0;
        switch (type)
        {
            case EnumSciencePlusType.PassiveSkill:
                var passiveskillDoc = PassiveSkillDocTable.PassiveSkillDocsByKey(id);

                result = passiveskillDoc.BuffValueType == EnumBuffValueType.Value
                     ? passiveskillDoc.Value
                     : (passiveskillDoc.Value / 100f);
                isValue = passiveskillDoc.BuffValueType == EnumBuffValueType.Value;
                return result;

            case EnumSciencePlusType.BuildingBuff:
                var buildBuffDoc = BuildingBuffDocTable.BuildingBuffDocsByKey(id);

                result = buildBuffDoc.BuffValueType == EnumBuffValueType.Value
                     ? buildBuffDoc.BuffValue
                     : buildBuffDoc.BuffValue / 100f;
                isValue = buildBuffDoc.BuffValueType == EnumBuffValueType.Value;
                return result;

            case EnumSciencePlusType.PlayerBuff:
                var playerBuffDoc = PlayerBuffDocTable.PlayerBuffDocsByKey(id);

                result = playerBuffDoc.BuffValueType == EnumBuffValueType.Value
                     ? playerBuffDoc.BuffValue
                     : playerBuffDoc.BuffValue / 100f;
                isValue = playerBuffDoc.BuffValueType == EnumBuffValueType.Value;
                return result;
            default:
            isValue = false;
                return result;
        }
    }
}
}
