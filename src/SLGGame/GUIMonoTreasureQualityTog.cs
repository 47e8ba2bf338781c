/*
 * Pairs a Toggle with an EnumQuality value; GUIMonoBuildingTreasureForgeSelect keeps a list of
 * these.
 */
namespace SLGGame
{
    using GarvaFen;
    using RefData;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoTreasureQualityTog : _AALBasicUIWndMono
    {
        public EnumQuality quality;
        public Toggle togType;
    }
}
