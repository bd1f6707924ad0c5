using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using ZalmeNo.Internal.Proto.Cylarel;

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

        public static PClient GetClientId() => CurrentSelectedGame == EGameType.Football ? PClient.Football : PClient.Pilot;

        public static void UpdateTokenInfo(ByteString token) => GlobalModelFields.Token = token;

        // The states every game's main FSM holds besides its round states.
        public static void AddServiceStates(FSM fsm)
        {
            fsm.Add(new SGameBlocked());
            fsm.Add(new SDisconnectState());
        }

        // The state a (re)loaded game goes to instead of "Ready", or null.
        // The scene to go back to after the disconnect scene (the default when none was kept); forgets it.
        public static string GetReturnSceneAndClear(string defaultScene)
        {
            var scene = Settings.GlobalModel.GetString("ReturnScene");
            Settings.GlobalModel.Set("ReturnScene", "");
            return string.IsNullOrEmpty(scene) ? defaultScene : scene;
        }

        public static string GetReloadStateName() => Settings.GlobalModel.GetString("ReloadStateName");
    }
}
