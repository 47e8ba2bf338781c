/*
 * Holds one city cell: parallel lists of grid buttons and grid animations, plus a map sprite
 * renderer.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoWorldGridCityInfo:GarvaFen._AALBasicUIWndMono
	{
        public List<Button> btnGridList;
        public List<Animation> animaGridList;
        public SpriteRenderer sptMap;
	}
}
