/*
 * Holds the string keys used to set and bind the rocket game's model fields and events, so the
 * code that writes a key and the code that listens to it share one spelling.
 */
namespace RocketGame.Model
{
    // Names of the rocket game's model fields.
    public static class Field
    {
        public const string State = "State";
        public const string TickTime = "TickTime";
        public const string MainKfView = "MainKfView";
        public const string IsPlayState = "IsPlayState";
        public const string HyperSpeedState = "HyperSpeedState";
        public const string NeedMainKfOffset = "NeedMainKfOffset";
        public const string MainKfStatusBackgroundLevel = "MainKfStatusBackgroundLevel";
    }

    // Names of the rocket game's model events ("On{Field}Changed" for a field).
    public static class Event
    {
        /// <summary>
        /// Each event name is built from its field name at compile time; for example, State gives
        /// "OnStateChanged".
        /// </summary>
        public const string OnStateChanged = "On" + Field.State + "Changed";
        public const string OnTickTimeChanged = "On" + Field.TickTime + "Changed";
        public const string OnMainKfViewChanged = "On" + Field.MainKfView + "Changed";
        public const string OnHyperSpeedStateChanged = "On" + Field.HyperSpeedState + "Changed";
        public const string OnNeedMainKfOffsetChanged = "On" + Field.NeedMainKfOffset + "Changed";
        public const string OnMainKfStatusBackgroundLevelChanged = "On" + Field.MainKfStatusBackgroundLevel + "Changed";
        /// <summary>
        /// These two keys belong to no field. This one has no "Changed" suffix, and
        /// OnSoundManagerPlay is the name BasicSoundManager binds its Play handler to.
        /// </summary>
        public const string OnMainKfStatusAdditionalSoundLevel = "OnMainKfStatusAdditionalSoundLevel";
        public const string OnSoundManagerPlay = "OnSoundManagerPlay";
    }
}
