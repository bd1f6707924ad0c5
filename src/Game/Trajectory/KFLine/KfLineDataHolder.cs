/*
 * Acts as a one-slot hand-off between the controller and its items. SetData stores a value, and
 * GetData returns it once, counts the take and leaves -1 behind. Any value of zero or below resets
 * the count that the controller compares with its push schedule, and LastValue keeps the latest
 * value set.
 */
using org.ElvoMex.Core;

namespace RocketGame.KfLine
{
    public class KfLineDataHolder
    {
        private int _holdValue;
        public int LastValue { get; private set; }
        public int RequestCount { get; private set;}

        public void SetData(int data)
        {
            if (_holdValue > 0)
            {
                Log.Debug($"KfLine hold > 0 = {data}");
            }

            _holdValue = data;
            LastValue = _holdValue;

            if (data <= 0)
            {
                RequestCount = 0;
            }
        }

        public int GetData()
        {
            RequestCount++;
            var value = _holdValue;
            _holdValue = -1;

            return value;
        }
    }
}
