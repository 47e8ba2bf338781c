/*
 * One merchant offer: an item cell, count, view and buy buttons, lock parts, goods, price and buy
 * texts, and a purchased marker. It holds references only, with no logic.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoMerchantmanSubItem : GarvaFen._AALBasicUIWndMono
	{
		public GUIMonoBackpackItem monoItem;
		public Text txtNum;
		public GameObject btnView;
		public GameObject btnLock;
		public GameObject goLockRoot;
		public GameObject goUnLock;
		public GameObject goLock;
		public GameObject btnBuy;
		public Text txtSingle;
		public Image imgGoods;
		public GameObject goGoods;
		public Text txtGoods;
		public Image imgPrice;
		public Text txtPrice;
		public Text txtBuy;
		public GameObject goPurchased;
	}
}
