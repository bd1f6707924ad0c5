// The start: does the Unity player's part (loads the scenes and runs the frame loop). See README.
namespace Host
{
    public static class Start
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
