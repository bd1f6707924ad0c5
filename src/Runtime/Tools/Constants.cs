/*
 * Builds an event name: OnChanged("Balance") gives "OnBalanceChanged".
 */
namespace org.ElvoMex.Tools
{
    public static class Constants
    {
        public static string OnChanged(string field) => "On" + field + "Changed";
    }
}
