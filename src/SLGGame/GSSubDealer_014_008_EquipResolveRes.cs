/*
 * Builds the reward list for an equip resolve response and shows it in the item-receive scene,
 * with the building recycle window's Clear passed as the scene's callback; failures log the result
 * code.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public class GSSubDealer_014_008_EquipResolveRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolveRes>
	{
		/// <summary>
		/// Kept between responses and cleared at the start of each successful one, so earlier
		/// rewards do not carry over.
		/// </summary>
		private List<ItemReward> list = new List<ItemReward>();

		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolveRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				list.Clear();
				for (int i = 0; i < _msg.getItems().Count; i++)
				{
					RefData.Item item = RefData.ItemTable.ItemsByKey(_msg.getItems()[i].getItemId());
					if (item.ItemType == RefData.EnumItemType.Equip)
					{
						// Equip-type items are split into one reward per unit, so a quantity of 3
						// yields three entries of count 1; other items keep a single entry.
						for (int j = 0; j < _msg.getItems()[i].getQuanity(); j++)
						{
							list.Add(new ItemReward(_msg.getItems()[i].getItemId(), 1));
						}
					}
					else
					{
						list.Add(new ItemReward(_msg.getItems()[i]));
					}
				}
				_ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>.instance.EnterScene(list, SLGBasicUIWnd<GUIWndBuildingRecycle, GUIMonoBuildingRecycle>.instance.Clear);
			}
			else
			{
				UnityEngine.Debug.LogError("分解失败  id：" + _msg.getResultCode());
			}
		}
	}
}
