/*
 * Steps of placing a city building; None is the zero value.
 */
namespace SLGGame
{
    public enum CityBuildingState
    {
        None,
        Create,
        ReadyMove,
        Move,
        Fix,
        FixOk,
        Cancle,
    }
}
