/*
 * Applies the strength score list response. On a zero result code it first passes the max power to
 * CharacterMgr, then stores each score in StrengthMgr under its strength type. A nonzero code is
 * logged as an error.
 */
namespace SLGGame
{
	public class GSSubDealer_013_008_StrengthScoreListRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreListRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreListRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				Singleton<CharacterMgr>.instance.PlayerTopPower(_msg.getMaxPower());
				// An empty score list still updates the max power but sets no scores.
				for (int i = 0; i < _msg.getStrengthScoreInfo().Count; i++)
				{
					GC2GS.GC2GS_StrengthScoreInfo gC2GS_StrengthScoreInfo = _msg.getStrengthScoreInfo()[i];
					Singleton<StrengthMgr>.instance.SetStrengthPoint(gC2GS_StrengthScoreInfo.getStrengthType(), gC2GS_StrengthScoreInfo.getScore());
				}
			}
			else
			{
				UnityEngine.Debug.LogError("GSSubDealer_013_008_StrengthScoreListRes Fail!");
			}
		}
	}
}
