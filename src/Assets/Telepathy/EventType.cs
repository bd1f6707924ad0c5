/*
 * Lists three event kinds, which take the implicit values 0, 1 and 2 in declaration order.
 */
namespace Telepathy
{
    public enum EventType
    {
        Connected,
        Data,
        Disconnected
    }
}
