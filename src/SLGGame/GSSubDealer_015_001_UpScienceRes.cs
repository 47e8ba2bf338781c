/*
 * Applies a science upgrade response. It maps the message id to a ScienceDoc, finds the current
 * science item model by that doc's ScienceId, and then either queues upgrade info or clears the
 * item and shows a success tip. Afterwards it refreshes the institute's building bubble and the
 * recommended tasks, and broadcasts UPGRADE_SCIENCE_CALLABCK to listeners. A null message, a
 * nonzero code or a missing item model leads to no action.
 */
namespace SLGGame
{
	public class GSSubDealer_015_001_UpScienceRes : WCGSubDealer<GC2GS.p015_StudyOp.GC2GS_015_001_UpScienceRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p015_StudyOp.GC2GS_015_001_UpScienceRes _msg)
		{
			if (_msg != null && _msg.getResultCode() == 0)
			{
				RefData.ScienceDoc scienceDoc = RefData.ScienceDocTable.ScienceDocsByKey(_msg.getId());
				ScienceItemModel currentScienceItemModelBySciencId = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelBySciencId(scienceDoc.ScienceId);
				// The institute building is looked up before the null check, but it is only used
				// when the science item model exists.
				BaseBuildingModel buildingInfoByBuildingType = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(RefData.EnumBuildingType.Institute);
				if (currentScienceItemModelBySciencId != null)
				{
					// Type 2 queues upgrade info without a tip; any other type clears the item and
					// shows the name and level in a success tip.
					if (_msg.getType() == 2)
					{
						Singleton<ScienceModel>.instance.AddUpgradeInfo(currentScienceItemModelBySciencId);
					}
					else
					{
						currentScienceItemModelBySciencId.ClearScienceItemInfo();
						SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ScienceUpgradeSuccess", SLGLanguageSqlite.instance.GetLanguage(currentScienceItemModelBySciencId.TypeRefData.ScienceName), currentScienceItemModelBySciencId.RefData.ScienceLv));
					}
					Singleton<CityBuildModel>.instance.CreateBuildingBubble(buildingInfoByBuildingType);
					Singleton<TaskNewMgr>.instance.SelectFitRecommonTask();
					SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, buildingInfoByBuildingType);
				}
			}
		}
	}
}
