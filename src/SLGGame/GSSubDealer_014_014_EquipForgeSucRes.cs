/*
 * Shows a forge-success tip made by formatting the TreasureForgingSuccess text with the forged
 * item's localized name, looked up through its ref id, then broadcasts UPDATE_ARTIFACT_FORGE_END;
 * no result code is checked.
 */
namespace SLGGame
{
	public class GSSubDealer_014_014_EquipForgeSucRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_014_EquipForgeSucRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_014_EquipForgeSucRes _msg)
		{
			string message = string.Format(SLGLanguageSqlite.instance.GetLanguage("TreasureForgingSuccess"), SLGLanguageSqlite.instance.GetLanguage(RefData.ItemTable.ItemsByKey(_msg.getRefId()).NameKey));
			SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(message);
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE_END, null);
		}
	}
}
