/*
 * Operation that completes on its first Update by running one action.
 */
using System;

namespace engine.operations
{
    /// <summary>
    /// Runs an action once.
    /// </summary>
    public class ActionOperation : BaseOperation
    {
        readonly Action _action;

        public ActionOperation(Action action)
        {
            _action = action;
        }

        protected internal override void Update()
        {
            // IsDone is set before the action runs, so it stays true even if the action throws.
            IsDone = true;
            _action();
        }
    }
}
