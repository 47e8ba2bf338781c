/*
 * Value type tying one hero to a soldier type and count; the constructor takes the hero id first,
 * then the soldier type, then the count.
 */
using UnityEngine.UI;
using SLGGame.RefData;
using GC2GS;
using Google.Protobuf;
using UnityEngine;

namespace SLGGame
{
    public struct AllotSoliderInfo
    {
        public int SoliderID;
        public int SoliderNum;
        public int HeroID;

        public AllotSoliderInfo(int _heroID, int __soliderType, int _soliderNum)
        {
            SoliderID = __soliderType;
            SoliderNum = _soliderNum;
            HeroID = _heroID;
        }
    }

}
