/*
 * Scene resource index in SLGGame: the asset path "scenes/gscene_<mainId>" names the bundle, and
 * the object name adds subId.
 */
using System;

namespace SLGGame
{
	[Serializable]
	public class SLGGSceneIndex : SLGBasicResIndexInfo
	{
        public SLGGSceneIndex()
        {
        }

        public override string assetPath
        {
            get{ return "scenes/gscene_" + mainId; }
        }

        public override string objName
        {
            get{ return "gscene_" + mainId + "_" + subId; }
        }
    }
}
