/*
 * Holds one rank row: number, name and value texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoWangchengContentionRanksItem:GarvaFen._AALBasicUIWndMono
	{
        public Text txtNo;
        public Text txtName;
        public Text txtValue;
	}
}
