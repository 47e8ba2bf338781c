/*
 * Adds a typed to() that builds a DrawCardTransition from this state, registers it in
 * transitionList and returns it.
 */
using fsm;
using UnityEngine;

namespace SLGGame
{
    public class DrawCardState : State
    {
		public DrawCardState(string _name, State _parent = null) : base(_name, _parent)
		{

		}

		public DrawCardTransition to(DrawCardState _targetState)
		{
			var transition = new DrawCardTransition();
			transition.source = this;
			transition.target = _targetState;
			transitionList.Add(transition);
			return transition;
		}
	}
}
