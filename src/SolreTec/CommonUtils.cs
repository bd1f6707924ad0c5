using org.ElvoMex.Core;

namespace SolreTec
{
    public static class CommonUtils
    {
        public const string SceneSelectGameLoad = "SelectGameLoad";

        private static EGameType _currentSelectedGame;

        // Kept across scenes; a change is told to the scene's model.
        public static EGameType CurrentSelectedGame
        {
            get => _currentSelectedGame;
            set
            {
                _currentSelectedGame = value;
                Settings.Model.Set("CurrentSelectedGame", value);
            }
        }

        public static string Field(int playerIndex, string name) => $"P{playerIndex}{name}";

        public static string Event(int playerIndex, string name) => $"OnP{playerIndex}{name}";
    }
}
