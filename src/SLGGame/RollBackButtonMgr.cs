/*
 * Keeps a stack of registered rollback triggers so that a back action reaches only the most
 * recently added one. Triggers join with AddBtn, which ignores duplicates, and leave with
 * RemoveBtn; DoRollBack does nothing when none are registered.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
namespace SLGGame
{
    public class RollBackButtonMgr : Singleton<RollBackButtonMgr>
    {
        /// <summary>
        /// Returns the last entry in the list, or null when the list is empty.
        /// </summary>
        private RollBackButtonTrigger _lastRollBackBtn { get { if (_m_lRollBackBtn.Count > 0) return _m_lRollBackBtn[_m_lRollBackBtn.Count - 1]; return null; } }

        /// <summary>
        /// List order is registration order, so the end of the list is the top of the stack.
        /// </summary>
        private List<RollBackButtonTrigger> _m_lRollBackBtn;

        public RollBackButtonMgr()
        {
            _m_lRollBackBtn = new List<RollBackButtonTrigger>();
        }

        public void Clear()
        {
            _m_lRollBackBtn.Clear();
        }

        public void AddBtn(RollBackButtonTrigger _rollBackBtn)
        {
            if (_m_lRollBackBtn.Contains(_rollBackBtn))
            {

            }
            else
            {
                _m_lRollBackBtn.Add(_rollBackBtn);
            }
        }

        public void RemoveBtn(RollBackButtonTrigger _rollBackBtn)
        {
            if (_m_lRollBackBtn.Contains(_rollBackBtn))
            {
                _m_lRollBackBtn.Remove(_rollBackBtn);
            }
            else
            {

            }
        }

        public void DoRollBack()
        {
            // Removing a trigger from the middle keeps the others in order; the call goes to
            // whichever trigger is last now.
            RollBackButtonTrigger _lastRollBackBtn = this._lastRollBackBtn;
            if (_lastRollBackBtn == null)
            {
                return;
            }
            _lastRollBackBtn.DoRollBack();
        }
    }
}
