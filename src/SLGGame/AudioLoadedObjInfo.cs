/*
 * Describes one audio asset for the resource framework. It maps a (mainId, subId) pair to an asset
 * path and object name, builds AudioResObj wrappers, and links itself to AudioResCore and
 * SLGGameResModule.
 */
using UnityEngine;
using System.Collections.Generic;//because of using generic Dictory in code
using GarvaFen;

namespace SLGGame
{
	public class AudioLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
	{
		public AudioLoadedObjInfo( int _mainId , int _subId )
			: base( _mainId , _subId )
		{
		}

		protected override _ATALObjResObj<GameObject> _createResObj()
		{
			return new AudioResObj( this );
		}
		protected override  GarvaFen.ALResourceCore _getALResourceCore(){
           return SLGGameResModule.instance;
        }

		protected override string _getAssetPath( int _mainId , int _subId )
		{
			// The path ignores subId, so (5,1) and (5,2) both load "audio/audio_5".
			return "audio/audio_"+_mainId; 
		}

		protected override string _getObjName( int _mainId , int _subId )
		{
			// The name keeps both ids apart: (5,2) gives "audio_5_2".
			return "audio_" + _mainId+"_"+_subId;
		}

		protected override _ATALObjCore<GameObject> _getObjCore()
		{
			return AudioResCore.instance;
		}
		

		protected override void _onDiscard()
		{
		}

		protected override void _onInitObj( GameObject _obj )
		{
		}

		public override GameObject _cloneObj()
		{
			// Hands out the loaded object itself rather than a copy, so releasing a clone has
			// nothing to undo.
			return obj;
		}

		public override void _releaseCloneObj( GameObject _obj )
		{
		}

	}

}
