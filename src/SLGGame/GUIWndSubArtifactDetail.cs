/*
 * Fills an artifact detail panel with icon, stars, wearer, current attributes, per-level gains and
 * skill text. _onWndInitDone wraps each attribute slot of the prefab once. RefreshDetailView then
 * shows or hides those wrappers for each artifact, so the prefab's slot counts bound how many
 * values can appear. The skill button toggles an info popup together with its raycaster setup.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndSubArtifactDetail : _ATALBasicUISubWnd<GUIMonoSubArtifactDetail>
    {
        public GUIWndSubArtifactDetail(GUIMonoSubArtifactDetail _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItem)
            {
                wndItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            
            _m_lItemAttrList = new List<GUIWndAttribute>();
            int length = wnd.monoAttrList.Count;
            for (int i = 0; i < length; i++)
            {
                GUIWndAttribute curTab = new GUIWndAttribute(wnd.monoAttrList[i]);
                _m_lItemAttrList.Add(curTab);
            }
            _m_lItemPerAttrList = new List<GUIWndAttribute>();
            int length2 = wnd.monoAttrPerLevelList.Count;
            for (int i = 0; i < length2; i++)
            {
                GUIWndAttribute curTab = new GUIWndAttribute(wnd.monoAttrPerLevelList[i]);
                _m_lItemPerAttrList.Add(curTab);
            }
            
            ALUGUICommon.combineBtnClick(wnd.btnSkillDetail, OnClickSkillDetail);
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

        private void OnClickSkillDetail(UnityEngine.GameObject _go)
        {
            // On the first click the popup is shown and registered with the skill image and button
            // through SetSLGGraphicRaycaster; the next click hides it and calls
            // DelSLGGraphicRaycaster.
            if (!wnd.goSkillInfo.activeSelf)
            {
                ALUGUICommon.setGameObjEnable(wnd.goSkillInfo);
                SetSLGGraphicRaycaster(new List<UnityEngine.GameObject>() {wnd.goSkillImg, wnd.btnSkillDetail}, wnd.goSkillInfo);
            }
            else
            {
                ALUGUICommon.setGameObjDisable(wnd.goSkillInfo);
                DelSLGGraphicRaycaster();
            }
        }

        public void RefreshDetailView(EquipmentInfo _selectEquipInfo)
        {
            if (wndItem != null)
            {
                wndItem.SetItemData(_selectEquipInfo,true,false);
            }
            
            for (int i = 0; i < wnd.goStars.Count; i++)
            {
                // Star i is lit when level > i, so level 3 lights stars 0, 1 and 2.
                ALUGUICommon.setGameObjEnable(wnd.goStars[i],_selectEquipInfo.level > i);
            }
            ALUGUICommon.setGameObjEnable(wnd.txtWearOn, _selectEquipInfo.ownerCardId > 0);
            // The wearer line appears only when ownerCardId is positive, and it names that actor.
            if (_selectEquipInfo.ownerCardId > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtWearOn, string.Format(SLGLanguageSqlite.instance.GetLanguage("EquipWearOn"), SLGLanguageSqlite.instance.GetLanguage(RefData.ActorTable.ActorsByKey(_selectEquipInfo.ownerCardId).Name)));
            }
            
            int itemCount = wnd.monoAttrList.Count;
            for (int i = 0; i < _selectEquipInfo.equipInfoRef.BaseValueLength; i++)
            {
                var curAttr = _selectEquipInfo.equipInfoRef.BaseValue(i);
                // Current value = base + per-level gain * level; base 10, gain 2 and level 3 give
                // 16. This requires at least as many attribute slots as base values.
                float curValue = curAttr.Value.Value + _selectEquipInfo.equipInfoRef.UpValue(i).Value.Value * _selectEquipInfo.level;
                _m_lItemAttrList[i].SetRuneAttr(_selectEquipInfo.equipInfoRef.BaseValue(i).Value.Type,curValue);
                _m_lItemAttrList[i].showWnd();
            }

            // Any remaining slots are hidden.
            for (int i = _selectEquipInfo.equipInfoRef.BaseValueLength; i < itemCount; i++)
            {
                _m_lItemAttrList[i].hideWnd();
            }

            int itemPerLevelCount = wnd.monoAttrPerLevelList.Count;
            int perLevelLength = _selectEquipInfo.equipInfoRef.UpValueLength;
            for (int i = 0; i < perLevelLength; i++)
            {
                // Per-level gains are shown with a "+" prefix.
                _m_lItemPerAttrList[i].SetRuneAttr(_selectEquipInfo.equipInfoRef.UpValue(i).Value.Type,"+"+ _selectEquipInfo.equipInfoRef.UpValue(i).Value.Value);
                _m_lItemPerAttrList[i].showWnd();
            }

            int index = 0;
            // An extra "skill level +1" row goes into slot perLevelLength when the artifact has a
            // skill at its level and is below the last entry of its skill list; with SkillIDLength
            // 5, levels 0 to 3 show the row and level 4 does not.
            if (_selectEquipInfo.itemRef.ItemType == EnumItemType.Artifact && _selectEquipInfo.equipInfoRef.SkillID(_selectEquipInfo.level) > 0)
            {
                if (_selectEquipInfo.level < _selectEquipInfo.equipInfoRef.SkillIDLength - 1)
                {
                    _m_lItemPerAttrList[perLevelLength].SetDesc(SLGLanguageSqlite.instance.GetLanguage("EquipSkillLevel"), "+1");
                    _m_lItemPerAttrList[perLevelLength].showWnd();
                    index++;
                }
            }

            // index counts the skill row, so hiding starts after it.
            for (int i = perLevelLength + index; i < itemPerLevelCount; i++)
            {
                _m_lItemPerAttrList[i].hideWnd();
            }
            
            // Skill text is read for the artifact's current level.
            ALUGUICommon.setLabelTxt(wnd.txtUpgradeSkillInfo, Singleton<ItemMgr>.instance.GetEquipSkillDesc(_selectEquipInfo.equipInfoRef, _selectEquipInfo.level));
        }

        private GUIWndBackpackItem wndItem;
        private List<GUIWndAttribute> _m_lItemAttrList = null;
        private List<GUIWndAttribute> _m_lItemPerAttrList = null;

    }
}
