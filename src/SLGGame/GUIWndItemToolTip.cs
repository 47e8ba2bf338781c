/*
 * Shows a tooltip for an item, a troop-type passive skill or a city science skill. Each open
 * method stores its data and an EnterType, then calls showWnd; _onShowWnd reads that type to fill
 * the shared backpack item view, the description and the type label. A list of GameObjects is
 * handed to the raycaster setup on each show and cleared on every hide and reset, so it has to be
 * set again before each opening.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
namespace SLGGame
{
public class GUIWndItemToolTip : SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>

{
	public enum EnterType
	{
		Item,
		HeroSkill,
		CitySkill
	}
    public GUIWndItemToolTip() : base(EALUIWndLayer.NOTICE)
	{
	}

	protected override string _monoAssetPath{ get { return GUIMonoItemToolTip.assetPath; } }
	protected override string _monoObjName{ get { return GUIMonoItemToolTip.objName; } }
    protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

    protected override void _onShowWnd()
	{
		// A list set through SetNoCloseGameObjectList before opening takes priority; the single
		// object from the open call is added only when that list is empty.
		if(noCloseGameObjectList.Count == 0 && noCloseGo != null)
		{
			noCloseGameObjectList.Add(noCloseGo);
		}

		SetSLGGraphicRaycaster(noCloseGameObjectList, null);

		switch (enterType)
		{
			// Items show the owned count and hide the type label.
			case EnterType.Item:
			{
				itemWnd.SetItemData(info, true, true);
					string desc = SLGLanguageSqlite.instance.GetLanguage(info.itemRef.Des);
                ALUGUICommon.setLabelTxt(wnd.txtDesc, desc);
                ALUGUICommon.setLabelTxt(wnd.txtHave, GetCount(info.itemRef));
			    ALUGUICommon.setGameObjEnable(wnd.goHave, true);
			    ALUGUICommon.setGameObjEnable(wnd.txtType,false);
			}
			break;

			// Passive skills show a fixed type label and hide the owned-count group.
			case EnterType.HeroSkill:
			{
				itemWnd.SetItemData(skillLevel);
				ALUGUICommon.setLabelTxt(wnd.txtDesc, SLGLanguageSqlite.instance.GetLanguage(skillLevel.Desc));
				ALUGUICommon.setLabelTxt(wnd.txtType, "兵种被动");
				ALUGUICommon.setGameObjEnable(wnd.goHave, false);
				ALUGUICommon.setGameObjEnable(wnd.txtType, true);
			}
			break;
			case EnterType.CitySkill:
			{
				// Looks up the science type by the stored ID; the view is filled from that type
				// record, with the count group and type label both hidden.
				var cityScienceSkill = RefData.CityScienceTypeDocTable.CityScienceTypeDocsByKey(citySkillID);
				var cityScienceSkillLevel = RefData.CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(cityScienceSkill.Id, citySkillLevel));
			
				itemWnd.SetItemData(cityScienceSkill);
				ALUGUICommon.setLabelTxt(wnd.txtDesc, SLGLanguageSqlite.instance.GetLanguage(cityScienceSkill.ScienceIntroduce));
				ALUGUICommon.setLabelTxt(wnd.txtType, "");
				ALUGUICommon.setGameObjEnable(wnd.goHave, false);
				ALUGUICommon.setGameObjEnable(wnd.txtType, false);
			}
			break;
		}
	}
	protected override void _onHideWnd()
	{
		if (noCloseGameObjectList.Count > 0)
		{
			noCloseGameObjectList.Clear();
		}
	}
 
	protected override void _onReset()
 	{
		if (null != itemWnd)
		{
			itemWnd.resetWnd();
		}
		if (noCloseGameObjectList.Count > 0)
		{
			noCloseGameObjectList.Clear();
		}
 	}
 
	protected override void _onDiscard()
	{
		if (null != itemWnd)
		{
			itemWnd.discard();
		}
		itemWnd = null;
		if (null != noCloseGameObjectList && noCloseGameObjectList.Count > 0)
		{
			noCloseGameObjectList.Clear();
		}
		noCloseGameObjectList = null;
	}
 
	/// <summary>
	/// itemWnd is created only when the mono has an item view; the list is created here if
	/// SetNoCloseGameObjectList has not already done so.
	/// </summary>
	protected override void _onWndInitDone()
	{
		if (null != wnd.itemMono)
		{
			itemWnd = new GUIWndBackpackItem(wnd.itemMono);
		}
		if(null == noCloseGameObjectList)
		{
			noCloseGameObjectList = new List<GameObject>();
		}
	}

	/// <summary>
	/// 设置不会关闭窗口的GameObject，如扫荡按键时，不会触发本窗口关闭的条件
	/// </summary>
	public void SetNoCloseGameObjectList(List<GameObject> _objLists)
	{
		if (null == noCloseGameObjectList)
		{
			noCloseGameObjectList = new List<GameObject>();
		}
		// Replaces the list rather than appending to it; a null or empty argument leaves it empty.
		noCloseGameObjectList.Clear();

		if(null != _objLists && _objLists.Count > 0)
		{
			noCloseGameObjectList.AddRange(_objLists);
		}
	}

	/// <summary>
	/// 打开道具说明
	/// </summary>
	/// <param name="_info">_info.</param>
	/// <param name="_noCloseGameObject">在这个物体上，不会自动关闭界面</param>
	public void OpenWnd(ItemInfo _info, GameObject _noCloseGameObject = null)
	{
		enterType = EnterType.Item;

		info = _info;

		noCloseGo = _noCloseGameObject;
		showWnd();
	}

	/// <summary>
	/// 打开兵种被动说明
	/// </summary>
	/// <param name="_skillLevel"></param>
	public void OpenWnd(RefData.SkillLevel _skillLevel, GameObject _noCloseGameObject = null)
	{
		enterType = EnterType.HeroSkill;

		skillLevel = _skillLevel;

		noCloseGo = _noCloseGameObject;
		showWnd();
	}

	/// <summary>
	/// 打开科技的简洁界面
	/// </summary>
	/// <param name="_scienceID"></param>
	/// <param name="_cityLevel"></param>
	/// <param name="_noCloseGameObject"></param>
	public void OpenCitySkillDetailWnd(int _scienceID, int _cityLevel, GameObject _noCloseGameObject = null)
	{
		enterType = EnterType.CitySkill;

		citySkillID = _scienceID;
		citySkillLevel = _cityLevel;

		noCloseGo = _noCloseGameObject;
		showWnd();
	}

	/// <summary>
	/// 获得物品数量
	/// </summary>
	/// <returns>The count.</returns>
	/// <param name="_itemRef">Item reference.</param>
	private int GetCount(RefData.Item _itemRef)
	{
		var count = 0;
		if (Singleton<CurrencyMgr>.instance.IsCurrencyType(_itemRef.ItemType))
		{
			count = Singleton<CurrencyMgr>.instance.GetItemAllValue(_itemRef.ItemType);
		}
		else
		{
			count = Singleton<ItemMgr>.instance.GetItemCount(_itemRef.Id);
		}
		return count;
	}

	private GUIWndBackpackItem itemWnd;
	private GameObject noCloseGo;
	private List<GameObject> noCloseGameObjectList;

	/// <summary>
	/// Set by the open method that matches enterType; on showing, only that method's fields are
	/// read.
	/// </summary>
	private EnterType enterType;
	private ItemInfo info;
	private RefData.SkillLevel skillLevel;
	private int citySkillID;
	private int citySkillLevel;
}
}
