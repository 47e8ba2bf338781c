// Every building type in a city that has one of each (the stand-in's city of this player): a tap on each opens
// its menu with its own function (the resource collect, the recruit, the cure, the studies, the forge's treasure,
// the castle's jobs, the altar, the wall's guard; the warehouse's storage and the insight eye show their info),
// and its info shows its levels from its own table (BuildingCastle, BuildingResource, BuildingSoldiers,
// BuildingScience, BuildingWarehouse, BuildingScout, WallDoc; the altar's table-less).
using System;
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    public class CityInfoTests : CityStage
    {
        public CityInfoTests() : base("surveyorlord", h =>
        {
            lock (h.world)
                h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(
                    // a building's bubble stands over the ground the camera sees a few cells behind it: no building
                    // stands there (those on a screen column are either side by side or 12 cells apart in depth)
                    RefDataFiles.CityBuildings.Select((c, i) => new[] { c.id, 1, 1, Cells[i].x, Cells[i].z })).ToArray();
        }) { }

        static readonly (int x, int z)[] Cells = { (0, 0), (0, 3), (3, 0), (0, 6), (6, 0), (0, 9), (9, 0), (0, 12), (12, 0), (0, 15), (6, 9), (9, 6), (15, 0), (0, 18), (6, 12) };

        public override void Dispose()
        {
            GuiWndBuildingInfo.instance.discard();
            GUIWndBuildingTreasure.instance.discard();
            SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.discard();
            SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.discard();
            base.Dispose();
        }

        [Fact]
        public void EveryBuildingsMenuOffersItsFunctionAndItsInfoItsLevels()
        {
            var function = new Dictionary<EnumBuildingType, Func<CityBuildGuiMonoBuildingFuncMenu, GameObject>>
            {
                { EnumBuildingType.Castle, m => m.setJobBtn }, { EnumBuildingType.CityWall, m => m.guardBtn },
                { EnumBuildingType.Warehouse, m => m.storgeBtn }, { EnumBuildingType.Institute, m => m.scienceBtn },
                { EnumBuildingType.Barracks, m => m.recruitBtn }, { EnumBuildingType.MagicBarracks, m => m.magicRecruitBtn },
                { EnumBuildingType.Hospital, m => m.cureBtn }, { EnumBuildingType.GoldMine, m => m.resourceCollectBtn },
                { EnumBuildingType.Sawmill, m => m.resourceCollectBtn }, { EnumBuildingType.Quarry, m => m.resourceCollectBtn },
                { EnumBuildingType.Smelt, m => m.resourceCollectBtn }, { EnumBuildingType.Farm, m => m.resourceCollectBtn },
                { EnumBuildingType.Ordnance, m => m.ordnanceBtn }, { EnumBuildingType.PetSchool, m => m.petSchoolBtn },
                { EnumBuildingType.Altar, m => m.altarBtn }, { EnumBuildingType.Froge, m => m.treasureBtn },
                { EnumBuildingType.InsightEye, m => null },
            };
            GuiWndBuildingInfo info = GuiWndBuildingInfo.instance;
            var logged = new List<string>();
            Application.LogCallback onLog = (_msg, _stack, _type) => { if (_type == LogType.Error || _type == LogType.Exception) lock (logged) logged.Add(_msg); };
            Application.logMessageReceived += onLog;
            foreach (var (type, button) in function)
            {
                CityBuildGuiMonoBuildingFuncMenu menu = TapBuilding(type);
                GameObject own = button(menu);
                Assert.True(own == null ? menu.goTwo.activeSelf : own.activeSelf && menu.goThree.activeSelf, type + "'s function");
                WindowTestKit.Press(own == null ? menu.btnInfo : menu.infoBtn);
                Until(() => info.isShow);
                BuildingInfo row = Building(type).RefData;
                Assert.Equal(SLGLanguageSqlite.instance.GetLanguage(row.BuildingName), info.wnd.buildingName.text);
                Assert.Equal("1/" + row.MaxLevel, info.wnd.levelProgress.text);
                Assert.Equal(type == EnumBuildingType.Altar ? 0 : row.MaxLevel, WindowTestKit.ShownCopies(info.wnd.infoGrid.itemTemplate).Count);
                info.hideWnd();
            }
            // the ordnance's apparatus list, its icons their actors'
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Ordnance).ordnanceBtn);
            Until(() => SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.isShow);
            Application.logMessageReceived -= onLog;
            Assert.Empty(logged);

            // the warehouse's storage shows its info; the forge's treasure and the altar open their windows
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Warehouse).storgeBtn);
            Until(() => info.isShow);
            Assert.Equal("5000", WindowTestKit.ShownCopies(info.wnd.infoGrid.itemTemplate)[0].contentList[0].text);
            info.hideWnd();
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Froge).treasureBtn);
            Until(() => GUIWndBuildingTreasure.instance.isShow);
            WindowTestKit.Press(TapBuilding(EnumBuildingType.Altar).altarBtn);
            Until(() => SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.isShow);
        }
    }
}
