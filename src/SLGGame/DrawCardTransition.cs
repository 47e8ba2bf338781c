/*
 * A transition fires when its trigger flag is set, or else when the optional when() predicate
 * returns true.
 */
using fsm;
using System;

namespace SLGGame
{
    public class DrawCardTransition : Transition
    {
        public bool trigger = false;

        public DrawCardTransition()
        {
            onCheck = OnCheck;
        }

        private Func<bool> onDoCheck;

        public DrawCardTransition when(Func<bool> _onCheck = null)
        {
            onDoCheck = _onCheck;
            return this;
        }

        private bool OnCheck()
        {
            if (trigger)
            {
                // Clearing the flag here means that each set fires exactly one successful check.
                trigger = false;
                return true;
            }

            if (onDoCheck != null)
            {
                return onDoCheck();
            }

            return false;
        }
    }
}
