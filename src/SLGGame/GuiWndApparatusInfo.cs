/*
 * Shows the detail window for an apparatus, astrology or science entry. OpenWnd stores the type,
 * id and level and then shows the window; _onShowWnd hands these to the grid and resolves the
 * display name key from the table for that type. The grid is created in _onWndInitDone, and its
 * show, hide, reset and discard steps follow the window's own.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
public class GuiWndApparatusInfo : SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>
{
	private EArmsType currentType;
	public GuiWndApparatusInfoGird listGird;
	private int currentLevel;
	private int id;

	public GuiWndApparatusInfo()
		: base(EALUIWndLayer.ADDITION) {
	}

	protected override string _monoAssetPath {
		get { return GuiMonoApparatusInfo.assetPath; }
	}
	
	protected override string _monoObjName {
		get { return GuiMonoApparatusInfo.objName; }
	}
	
	protected override ALResourceCore _resourceCore {
		get { return SLGGameResModule.instance; }
	}
		
	/// <summary>
	/// Discards the grid and drops the reference, so a later init creates a new one.
	/// </summary>
	protected override void _onDiscard()
	{
		if(listGird!=null)
		{
			listGird.discard();
		}
		listGird =null;
	}
		
	protected override void _onHideWnd()
	{
		if(listGird!=null)
		{
			listGird.hideWnd();
		}
	}
	
	protected override void _onReset()
	{
		if(listGird!=null)
		{
			listGird.resetWnd();
		}
	}
	
	protected override void _onShowWnd()
	{
		if(listGird!=null)
		{
			// The grid is shown before Init and is then scrolled to the top, so it opens at its
			// first row.
			listGird.showWnd();
			listGird.Init(currentType,id,currentLevel);
			listGird.moveToTop();
		}
		string name = string.Empty;
		// Each type reads its name from a different table; any other type leaves the key empty.
		switch(currentType)
		{
		case EArmsType.Apparatus:
			ArmyApparatus apparatusDoc =ArmyApparatusTable.ArmyApparatussByKey(id);
			name = apparatusDoc.Appname;
			break;
		case EArmsType.Astrology:
			AstrologyDoc astrologyDoc = AstrologyDocTable.AstrologyDocsByKey(id);
            AstrologyTypeDoc astrologyTypeDoc =AstrologyTypeDocTable.AstrologyTypeDocsByKey(astrologyDoc.PassiveType);
            name = astrologyTypeDoc.AstrologyName;
			break;
		case EArmsType.Science:
			ScienceDoc scienceDoc = ScienceDocTable.ScienceDocsByKey(id);
            ScienceTypeDoc scienceTypeDoc =ScienceTypeDocTable.ScienceTypeDocsByKey(scienceDoc.ScienceId);
            name = scienceTypeDoc.ScienceName;
			break;
		default:
			break;
		}
		ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.GetLanguage(name));
		setTitle(listGird.titles);
	}
		
	protected override void _onWndInitDone() {
		if (null == wnd) {
			return;
		}
		
		listGird = new GuiWndApparatusInfoGird(wnd.infoGrid);
        ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
	}

	/// <summary>
	/// Fills the first titles.Length labels and hides the rest; for example 4 labels and 2 titles
	/// show labels 0 and 1 and hide labels 2 and 3.
	/// </summary>
	public void setTitle(string[] titles)
	{
		if(null==wnd)
		{
			return;
		}
		for (int i = 0; i < wnd.titleList.Length; i++)
		{
			Text title = wnd.titleList[i];
			if(i<titles.Length)
			{
				ALUGUICommon.setGameObjEnable(title.gameObject, true);
				ALUGUICommon.setLabelTxt(title, titles[i]);
				continue;
			}
			ALUGUICommon.setGameObjEnable(title.gameObject, false);
		}		
	}

	private void OnClickCloseBtn(GameObject _go)
	{
		hideWnd();
	}

	/// <summary>
	/// A level of -1 is the default when the caller gives none.
	/// </summary>
	public void OpenWnd(EArmsType _type, int _id, int _level =-1)
	{
		currentType = _type;
		currentLevel = _level;
		id = _id;
		showWnd();
	}
}
}
