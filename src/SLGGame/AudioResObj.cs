/*
 * Resource-object wrapper for audio; cloning makes a new wrapper around the same loaded info.
 */
using UnityEngine;
using System.Collections.Generic;//because of using generic Dictory in code
using GarvaFen;

namespace SLGGame
{
	public class AudioResObj : _ATALObjResObj<GameObject>
	{
		public AudioResObj( _ATALLoadedObjInfo<GameObject> _loadedInfo )
			: base( _loadedInfo )
		{
		}
		
		public override _ATALObjResObj<GameObject> cloneResObj()
		{			
			return new AudioResObj( loadedInfo );
		}
	}
}
