/*
 * Declares two methods that write content from a FlatBuffers object into a UI Text, and the first
 * method takes one extra index.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using SLGGame;
using Google.FlatBuffers;


namespace SLGGame {
    public interface _BuildingInfoWndInterface
    {
        void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt, int i, int index);

        void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i);
    }

}
