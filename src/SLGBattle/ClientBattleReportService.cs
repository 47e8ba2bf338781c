namespace SLGBattle
{
    /// <summary>
    /// The client's battle report service. The battle keeps its record in the meta context's
    /// replay data, and the windows send it from there, so nothing is asked of this service yet.
    /// </summary>
    public sealed class ClientBattleReportService : IBattleReportService
    {
    }
}
