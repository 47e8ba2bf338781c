/*
 * Drives one row in a list of troops to recruit or heal. InitWnd binds a RecruitOrCureModel, fills
 * three sprites and two labels, and sets the lock overlay from a science requirement. The owning
 * list calls SetSelect with the chosen id on every row. Each row compares that id with its own id
 * and with the id it was given last time, then plays its selection clip forward or backward.
 * Clicking the row's button sends its id to the barracks or magic barracks window, depending on
 * the model's barracks type.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.EventSystems;


namespace SLGGame
{
    //士兵生成列表的item 信息
    public class GUIWndSoliderItem: _ATALBasicUISubWnd<GuiMonoSoliderItem>
    {
        public GUIWndSoliderItem(GuiMonoSoliderItem _wnd): base(_wnd)
        {
            // -1 means SetSelect has not been called yet, so the first call can never play the
            // clip in reverse.
            oldId = -1;
        }
        private WCGGuiWndSprite icon;
        private WCGGuiWndSprite quality;
        private WCGGuiWndSprite type;
        private ArmyBuildingModel.RecruitOrCureModel currentModel;
        /// <summary>
        /// Recomputed by CheckUnlock and read through IsUnLock.
        /// </summary>
        private bool isLock = false;
        private string tipsMessage;
        private Animation selectAni;
        /// <summary>
        /// Id from the previous SetSelect call, used to find the row that is losing selection.
        /// </summary>
        private int oldId;
        protected override void _onWndInitDone()
        {
            // With no view the sprite wrappers stay null, and the null checks in reset and discard
            // allow for that.
            if (null == wnd)
            {
                return;
            }

            icon = new WCGGuiWndSprite(wnd.itemIcon);
            quality = new WCGGuiWndSprite(wnd.itemFrame);
            type = new WCGGuiWndSprite(wnd.itemType);
            ALUGUICommon.combineBtnClick(wnd.goBtn, _onClickInfoBtn);
            // The selection clip comes from an Animation on the row's own GameObject; SetSelect
            // indexes it by clip name.
            selectAni = wnd.gameObject.GetComponent<Animation>();

        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (icon != null)
            {
                // Reset only drops the loaded textures and keeps the wrappers for the next
                // InitWnd, while discard releases them and sets them to null.
                icon.discardTexture();
            }
            
            if (quality != null)
            {
                quality.discardTexture();
            }
            
            if (type != null)
            {
                type.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (icon != null)
            {
                icon.discard();
                icon = null;
            }
            
            if (quality != null)
            {
                quality.discard();
                quality = null;
            }
            
            if (type != null)
            {
                type.discard();
                type = null;
            }
        }

        /// <summary>
        /// The sprites are set directly, so _onWndInitDone must have built them before this runs.
        /// </summary>
        public void InitWnd(ArmyBuildingModel.RecruitOrCureModel model)
        {
            currentModel = model;
            RefIcon.SetIcon(icon, model.actorRefData.Icon.Value.MainId,model.actorRefData.Icon.Value.SubId);
            RefIcon.SetSoliderQuality(quality, model.actorRefData.HeroQuality);
            RefIcon.SetIcon(type, GetIcon(model.actorRefData.ArmyKindtype));
            ALUGUICommon.setLabelTxt(wnd.itemName, SLGLanguageSqlite.instance.GetLanguage( model.actorRefData.Name));
            ALUGUICommon.setLabelTxt(wnd.itemNum, model.soliderNum);
            CheckUnlock();
        }

        /// <summary>
        /// A row is unlocked when RequireId is 0; otherwise it stays locked while the required
        /// science item's level is 0 or less. Calling this again refreshes the overlay without
        /// rebinding the model.
        /// </summary>
        public void CheckUnlock()
        {
            isLock = false;
            if (currentModel.refData.RequireId!=0)
            {
                ScienceItemModel require = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(currentModel.refData.RequireId);
                isLock = require.RefData.ScienceLv <= 0;
            }
            ALUGUICommon.setGameObjEnable(wnd.lockGo,isLock);
        }

        /// <summary>
        /// Example for a row with id 5: SetSelect(5) plays the clip at speed 1 and shows selectGo.
        /// A later SetSelect(7) finds oldId 5, plays it at speed -1 and hides selectGo. A
        /// SetSelect(9) after that does neither, because oldId is now 7.
        /// </summary>
        public void SetSelect(int _id)
        {
            if (_id == currentModel.refData.Id)
            {
                selectAni["Go_SoliderItem"].speed = 1;
                selectAni.Play("Go_SoliderItem");
            }
            else if (oldId == currentModel.refData.Id)
            {
                selectAni["Go_SoliderItem"].speed = -1;
                selectAni.Play("Go_SoliderItem");
            }
            ALUGUICommon.setGameObjEnable(wnd.selectGo,_id == currentModel.refData.Id);
            oldId = _id;
        }

        public bool IsUnLock()
        {
            return !isLock;
        }

        /// <summary>
        /// Barracks types other than the two checked here make the click do nothing.
        /// </summary>
        private void _onClickInfoBtn(GameObject go)
        {
            if (currentModel.refData.BarracksType == EnumBarracksType.Barracks)
            {
                SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.DoChangeSolider(currentModel.refData.Id);
            }
            else if (currentModel.refData.BarracksType == EnumBarracksType.MagicBarracks)
            {
                SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.DoChangeSolider(currentModel.refData.Id);
            }
        }

        /// <summary>
        /// Looks up the army kind's sprite index in GeneralTable; a kind not listed returns an
        /// index with its fields left at their defaults.
        /// </summary>
        private WCGGSpriteIndex GetIcon(EnumArmyKindType soliderType)
        {
            WCGGSpriteIndex temp = new WCGGSpriteIndex();
            switch (soliderType)
            {
                case EnumArmyKindType.Dwarf:
                    temp.mainId = GeneralTable.Instance.Dwarf.Value.MainId;
                    temp.subId = GeneralTable.Instance.Dwarf.Value.SubId;
                    break;
                case EnumArmyKindType.Raider:
                    temp.mainId = GeneralTable.Instance.Raider.Value.MainId;
                    temp.subId = GeneralTable.Instance.Raider.Value.SubId;
                    break;
                case EnumArmyKindType.Wing:
                    temp.mainId = GeneralTable.Instance.Wing.Value.MainId;
                    temp.subId = GeneralTable.Instance.Wing.Value.SubId;
                    break;
                case EnumArmyKindType.Archer:
                    temp.mainId = GeneralTable.Instance.Archer.Value.MainId;
                    temp.subId = GeneralTable.Instance.Archer.Value.SubId;
                    break;
                case EnumArmyKindType.Witch:
                    temp.mainId = GeneralTable.Instance.Witch.Value.MainId;
                    temp.subId = GeneralTable.Instance.Witch.Value.SubId;
                    break;
            }
            return temp;
        }
    }
}
