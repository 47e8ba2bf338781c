/*
 * Holds one world map grid: a flag with image and number, self, guild and enemy flag objects, and
 * normal, guild and enemy objects, each with its own Animation.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoWorldMapGrid : GarvaFen._AALBasicUIWndMono
    {
        public GameObject goFlag;
        public Image imgFlag;
        public Text txtNum;
        public GameObject goSelfFlag;
        public GameObject goGuildFlag;
        public GameObject goEnemyFlag;
        public GameObject goGrid;
        public GameObject goNormal;
        public GameObject goGuild;
        public GameObject goEnemy;
        public Animation aniNormal;
        public Animation aniGuild;
        public Animation aniEnemy;

	}
}
