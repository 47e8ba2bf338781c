/*
 * Maps an audio index to resources: mainId 3 and subId 5 give path audio/audio_3 and object name
 * audio_3_5.
 */
using System;

[Serializable]
public class ResourcesAudioIndex : WCGBasicResIndexInfo
{
    public ResourcesAudioIndex()
    {
    }

    public override string assetPath
    {
        get
        {
            return "audio/audio_" + this.mainId;
        }
    }

    public override string objName
    {
        get
        {
            return "audio_" + this.mainId + "_" + this.subId;
        }
    }
}
