/*
 * Returns an int from an int range and a long timeline value.
 */
using UnityEngine;
using System;


namespace SLGGame {
    public interface _IWCGRndMaker {
        int Random(int _range, long _timeline);
    }
}
