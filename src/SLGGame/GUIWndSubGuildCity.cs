/*
 * Drives the guild city tab, where three toggles switch between owned cities, the summed city
 * buffs and a visit list, and buttons upgrade, abandon or cancel abandoning the selected city.
 * Showing the tab sends server requests and registers RefreshWnd and RefreshVisitCityData as the
 * handlers for the replies. Hiding it unregisters the guild callback and resets the toggles and
 * the selection. RefreshWnd totals each science type over all owned cities, and
 * RefreshVisitCityData filters the world city list. clickCityInfo is the selected city that the
 * button handlers read.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

namespace SLGGame
{
  public class GUIWndSubGuildCity : GarvaFen._ATALBasicUISubWnd<GUIMonoSubGuildCity>
  {
    private GUIWndGuildCityContainer wndGuildCityContainer;
    private GUIWndCityBuffContainer wndCityBuffContainer;
    private GUIWndVisitCityGrid wndVisitCityGrid;
    /// <summary>
    /// The upgrade, abandon and cancel handlers read this selection, and hiding the tab sets it
    /// back to null.
    /// </summary>
    public GuildCityInfo clickCityInfo;
        
    /// <summary>
    /// Both are rebuilt by each RefreshWnd: the dictionary merges entries by science type id, and
    /// the list holds one entry per table type before sorting.
    /// </summary>
    private List<CityBuffInfo> buffInfoList = new List<CityBuffInfo>();
    private Dictionary<int, CityBuffInfo> buffInfoDic = new Dictionary<int, CityBuffInfo>();
        
    /// <summary>
    /// Both are rebuilt by each RefreshVisitCityData call.
    /// </summary>
    private List<WorldCityInfo> cityInfoList = new List<WorldCityInfo>();
    private List<int> noVisitCityList = new List<int>();
        
    public GUIWndSubGuildCity(GUIMonoSubGuildCity _wnd)
    : base(_wnd)
    {
    }

    protected override void _onWndInitDone()
    {
      if (null != this.wnd.monoGuildCityContainer)
      {
        this.wndGuildCityContainer = new GUIWndGuildCityContainer(this.wnd.monoGuildCityContainer);
      }

      if (null != this.wnd.monoCityBuffContainer)
      {
        this.wndCityBuffContainer = new GUIWndCityBuffContainer(this.wnd.monoCityBuffContainer);
      }

      if (null != this.wnd.monoVisitCityGrid)
      {
        this.wndVisitCityGrid = new GUIWndVisitCityGrid(this.wnd.monoVisitCityGrid);
      }

      // All three toggles share one handler, which acts only for the toggle that turned on.
      this.wnd.togCity.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnTogChange));
      this.wnd.togBuff.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnTogChange));
      this.wnd.togCityVisit.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnTogChange));
      ALUGUICommon.combineBtnClick(this.wnd.btnUpgrade, this.OnUpgradeCity);
      ALUGUICommon.combineBtnClick(this.wnd.btnGiveUp, this.OnGiveUpCity);
      ALUGUICommon.combineBtnClick(this.wnd.btnCancelGiveUp, this.OnClickCancelGiveUp);
    }

    protected override void _onShowWnd()
    {
      Singleton<GuildMgr>.instance.Send_GCWriter_010_041_GuildOwnCityList();
      // The owned-city reply arrives through this callback, and hiding removes it so a hidden tab
      // is not refreshed.
      Singleton<GuildMgr>.instance.GetWorldCityInfoCallBack += this.RefreshWnd;
      if (this.wndGuildCityContainer != null)
      {
        this.wndGuildCityContainer.showWnd();
      }

      if (this.wndCityBuffContainer != null)
      {
        this.wndCityBuffContainer.showWnd();
      }

      if (this.wndVisitCityGrid != null)
      {
        this.wndVisitCityGrid.showWnd();
      }
      // Requests the world city list, whose reply action is set to RefreshVisitCityData, replacing
      // any earlier action.
      WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_039_GetCityInfoList());
      Singleton<WorldMapCityMgr>.instance.reqCityListAction = this.RefreshVisitCityData;
    }

    protected override void _onHideWnd()
    {
      // Puts the toggles back on the city page so the next show starts there, then closes the
      // upgrade/give-up popup and drops the selection.
      this.wnd.togCity.isOn = true;
      this.wnd.togBuff.isOn = false;
      Singleton<GuildMgr>.instance.GetWorldCityInfoCallBack -= this.RefreshWnd;
      ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
      this.clickCityInfo = null;
      if (this.wndGuildCityContainer != null)
      {
        this.wndGuildCityContainer.hideWnd();
      }

      if (this.wndCityBuffContainer != null)
      {
        this.wndCityBuffContainer.hideWnd();
      }

      if (this.wndVisitCityGrid != null)
      {
        this.wndVisitCityGrid.hideWnd();
      }
    }

    protected override void _onReset()
    {
      if (this.wndGuildCityContainer != null)
      {
        this.wndGuildCityContainer.resetWnd();
      }

      if (this.wndCityBuffContainer != null)
      {
        this.wndCityBuffContainer.resetWnd();
      }

      if (this.wndVisitCityGrid != null)
      {
        this.wndVisitCityGrid.resetWnd();
      }
    }

    protected override void _onDiscard()
    {
      if (this.wndGuildCityContainer != null)
      {
        this.wndGuildCityContainer.discard();
      }

      // Each reference is cleared after its discard so no child window is kept.
      this.wndGuildCityContainer = null;
      if (this.wndCityBuffContainer != null)
      {
        this.wndCityBuffContainer.discard();
      }

      this.wndCityBuffContainer = null;
      if (this.wndVisitCityGrid != null)
      {
        this.wndVisitCityGrid.discard();
      }

      this.wndVisitCityGrid = null;
    }

    private void OnTogChange(bool _value)
    {
      // A toggle switch fires for both the toggle turning off and the one turning on, and acting
      // only on true avoids running twice. Each panel then follows its own toggle state.
      if (_value)
      {
        ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
        ALUGUICommon.setGameObjEnable(this.wnd.goCity, this.wnd.togCity.isOn);
        ALUGUICommon.setGameObjEnable(this.wnd.goBuff, this.wnd.togBuff.isOn);
        ALUGUICommon.setGameObjEnable(this.wnd.goCityVisit, this.wnd.togCityVisit.isOn);
      }
    }

    private void OnUpgradeCity(GameObject _go)
    {
      // Runs the pending city raycast action once, then clears it so it cannot run again.
      if (Singleton<GuildMgr>.instance.cityRaycastAction != null)
      {
        Singleton<GuildMgr>.instance.cityRaycastAction();
        Singleton<GuildMgr>.instance.cityRaycastAction = null;
      }

      // Opens the upgrade window for the currently selected city.
      SLGBasicUIWnd<GUIWndGuildCityUpgrade, GUIMonoGuildCityUpgrade>.instance.OpenWnd(clickCityInfo);
      ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
    }

    private void OnGiveUpCity(GameObject _go)
    {
      if (Singleton<GuildMgr>.instance.cityRaycastAction != null)
      {
        Singleton<GuildMgr>.instance.cityRaycastAction();
        Singleton<GuildMgr>.instance.cityRaycastAction = null;
      }

      ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
      // Abandoning needs confirmation. The send callback reads clickCityInfo when the player
      // confirms, not when the button is clicked.
      SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd
      (
          SLGLanguageSqlite.instance.GetLanguage("ConfirmAbandonWorldCity"),
          () =>
          {
            WCGGSClientListener.instance.sendMesByLog
            (
                GCWriter_010_042_GuildAbandonOwnCity.make_010_042_GuildAbandonOwnCity(this.clickCityInfo.sid)
            );
          },
          null,
          true
      );
    }

    private void OnClickCancelGiveUp(GameObject _go)
    {
      ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
      SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd
      (
          SLGLanguageSqlite.instance.GetLanguage("ConfirmCancelAbandonWorldCity"),
          () =>
          {
            WCGGSClientListener.instance.sendMesByLog
            (
                GCWriter_010_064_GuildAbandonCancel.make_010_064_GuildAbandonCancel(this.clickCityInfo.sid)
            );
          },
          null,
          true
      );
    }

    public void OpenWnd()
    {
      this.showWnd();
    }

    private void RefreshWnd(Dictionary<long, GuildCityInfo> _worldCityInfoDic)
    {
      // Shows remaining visits over the daily limit; for example, a limit of 5 with 2 used gives
      // "3/5".
      this.wnd.txtCityVisitTimes.setLabelTxt(SLGGame.RefData.GeneralTable.Instance.VisitDailyTime - Singleton<GuildMgr>.instance.visitCityTimes + "/" + SLGGame.RefData.GeneralTable.Instance.VisitDailyTime);
      if (wndGuildCityContainer != null)
      {
        wndGuildCityContainer.SetItemList(_worldCityInfoDic);
      }
      buffInfoDic.Clear();
      // Sums each science type over all owned cities. The first city with a type stores its entry
      // and later ones add into it, so two cities giving 2 and 3 for type 4 leave one entry of 5.
      foreach (GuildCityInfo _info in _worldCityInfoDic.Values)
      {
        for (int i = 0; i < _info.refData.CityScienceLength; ++i)
        {
          var basicInfo = new CityBuffInfo();
          basicInfo.SetData(_info.refData.CityScience(i), _info.level);

          if (!buffInfoDic.ContainsKey(_info.refData.CityScience(i)))
          {
            buffInfoDic.Add(_info.refData.CityScience(i), basicInfo);
          }
          else
          {
            // typeValue is a struct field of a class object, so this adds into the stored entry in
            // place.
            buffInfoDic[_info.refData.CityScience(i)].typeValue.value += basicInfo.typeValue.value;
          }
        }
      }

      buffInfoList.Clear();

      // Every type in the table gets an entry in table order. A type that no owned city has gets a
      // level 0 entry, whose value stays 0.
      for (int i = 0; i < CityScienceTypeDocTable.Count; i++)
      {
        var typeInfo = CityScienceTypeDocTable.CityScienceTypeDocs(i);
        if (buffInfoDic.ContainsKey(typeInfo.Id))
          buffInfoList.Add(buffInfoDic[typeInfo.Id]);
        else
        {
          var basicInfo = new CityBuffInfo();
          basicInfo.SetData(typeInfo.Id, 0);
          buffInfoList.Add(basicInfo);
        }
      }

      // BuffSort puts positive buffs first, then orders by type id.
      buffInfoList.Sort(BuffSort);
      if (wndCityBuffContainer != null)
      {
        wndCityBuffContainer.SetItemList(buffInfoList);
      }
    }

    private void RefreshVisitCityData()
    {
      noVisitCityList.Clear();
      // The no-visit ids are reloaded from the general table on every call.
      for (int i = 0; i < SLGGame.RefData.GeneralTable.Instance.NoVisitCityListLength; i++)
      {
        noVisitCityList.Add(SLGGame.RefData.GeneralTable.Instance.NoVisitCityList(i));
      }
      cityInfoList.Clear();
      foreach (WorldCityInfo _info in Singleton<WorldMapCityMgr>.instance.WorldCityDic.Values)
      {
        // Cities with no owning guild (id 0) are left out.
        if (_info.ownGuildId == 0)
        {
          continue;
        }
        // A no-visit city is listed only when the player's own guild owns it.
        if (noVisitCityList.Contains(_info.refData.Id) && _info.ownGuildId != Singleton<CharacterMgr>.instance.GuildId)
        {
          continue;
        }
        cityInfoList.Add(_info);
      }
      if (wndVisitCityGrid != null)
      {
        // Sorting happens only when the grid exists, since only the grid uses the list.
        cityInfoList.Sort(VisitCitySort);
        wndVisitCityGrid.SetItemList(cityInfoList);
      }
    }

    /// <summary>
    /// A value above 0 maps to -1 and sorts first, and everything else maps to 1; ties go by
    /// ascending type id. For example, values 5 (id 3), 0 (id 1) and 2 (id 7) sort as 3, 7, 1.
    /// </summary>
    public static int BuffSort(CityBuffInfo _info1, CityBuffInfo _info2)
    {
      int sort = 0;
      int isPositive1 = _info1.typeValue.value > 0 ? -1 : 1;
      int isPositive2 = _info2.typeValue.value > 0 ? -1 : 1;
      sort = isPositive1.CompareTo(isPositive2);
      if (sort == 0)
      {
        sort = _info1.cityBuffRef.Id.CompareTo(_info2.cityBuffRef.Id);
      }
      return sort;
    }
    /// <summary>
    /// Cities owned by the player's guild come first, and within each group cities go by ascending
    /// city id.
    /// </summary>
    static int VisitCitySort(WorldCityInfo _info1, WorldCityInfo _info2)
    {
      int sort = 0;
      int isOwn1 = _info1.ownGuildId == Singleton<CharacterMgr>.instance.GuildId ? -1 : 1;
      int isOwn2 = _info2.ownGuildId == Singleton<CharacterMgr>.instance.GuildId ? -1 : 1;
      sort = isOwn1.CompareTo(isOwn2);
      if (sort == 0)
      {
        sort = _info1.refData.Id.CompareTo(_info2.refData.Id);
      }
      return sort;
    }
  }

  /// <summary>
  /// As a value type, a copy is separate, so changing a copy does not change the stored one.
  /// </summary>
  public struct ScienceTypeValue
  {
    public EnumBuffValueType type;
    public float value;

    public void SetData(EnumBuffValueType _type, float _value)
    {
      this.type = _type;
      this.value = _value;
    }
  }

  public class CityBuffInfo
  {
    public CityScienceTypeDoc cityBuffRef;
    public ScienceTypeValue typeValue;

    /// <summary>
    /// Looks up the type by id. Above level 0, the science row key comes from
    /// TransitionUtil.GetScienceSkillID with the type id and level, and that row's value and plus
    /// type set typeValue. At level 0, typeValue keeps its default value of 0.
    /// </summary>
    public void SetData(int _refId, int _level)
    {
      cityBuffRef = CityScienceTypeDocTable.CityScienceTypeDocsByKey(_refId);
      if (_level > 0)
      {
        CityScienceDoc scienceData = CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(cityBuffRef.Id, _level));
        typeValue = TransitionUtil.GetScienceTypeValue(scienceData.ScienceValue, scienceData.SciencePlusType);
      }
    }
  }
}
