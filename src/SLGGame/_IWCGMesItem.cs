/*
 * A one-method contract in which implementers define what showMes displays.
 */
using UnityEngine;

namespace SLGGame {
    public interface _IWCGMesItem {
        void showMes();
    }
}
