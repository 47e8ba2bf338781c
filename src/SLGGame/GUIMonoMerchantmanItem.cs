/*
 * Pairs a normal and a special sub-item in one slot, with fields only.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoMerchantmanItem : GarvaFen._AALBasicUIWndMono
	{
		public GUIMonoMerchantmanSubItem normalItem;
		public GUIMonoMerchantmanSubItem specialItem;
	}
}
