/*
 * Holds three static logging callbacks that stay null until assigned. Callers must null-check them
 * before invoking.
 */
namespace Telepathy
{
    using System;

    public static class TLog
    {
        public static Action<string> Info;
        public static Action<string> Warning;
        public static Action<string> Error;
    }
}
