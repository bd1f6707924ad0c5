/*
 * Holds an action that is invoked only when a supplied value falls inside an inclusive range.
 */
using System;

namespace org.ElvoMex.Tools.Actions
{
    public class BorderedAction
    {
        private Action _action;
        private float _borderMin;
        private float _borderMax;

        public BorderedAction(Action action, float borderMin, float borderMax)
        {
            _action = action;
            _borderMin = borderMin;
            _borderMax = borderMax;
        }

        public bool ApplyValue(float value)
        {
            // Both borders are inclusive. With borders 0 and 1, the values 0 and 1 invoke the
            // action, while 1.01 returns false without invoking it.
            if (value >= _borderMin && value <= _borderMax)
            {
                _action.Invoke();
                return true;
            }

            return false;
        }
    }
}
