// Stand-in for Rewired's Input type (the Rewired input plugin is not available here): TestBotGameClient only
// names it in a using alias, so it holds nothing.
namespace Rewired
{
    public static class Input
    {
    }
}
