/*
 * Builds the football version of the game scene in code, filling serialized fields by name the way
 * a scene asset would. BuildFootballDisplay creates the runner with its scrolling pitch and
 * stands, the kf counter with its trick-time effects, the crab, the jackpot bar, the drop prefabs
 * and the sound manager. It then passes the root and the kf to BuildFootballTools for the camera,
 * help popup, kf shadow text and test toggles. BuildFootballSeat fills a seat's widgets from the
 * transform it is given. The helpers at the end make clips, blend animations, numbered children
 * and instances of private nested types found by name, so arrays and lists get the element type
 * their fields declare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using org.ElvoMex.Tools.Anims;
using RocketFootball.Drop;
using RocketFootball.Effects;
using RocketFootball.Gameplay;
using RocketFootball.Gameplay.Crabs;
using RocketFootball.Gameplay.Quality;
using RocketFootball.Gameplay.TestFPS;
using RocketFootball.Tests;
using RocketFootball.Tools;
using RocketFootball.UI.Jp;
using RocketFootball.UI.Player;
using RocketGame;
using RocketGame.UI.Players;
using RocketFootball.UI.State;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        // The clips that the football runner, drops, jackpots, seats, popups, UFO and the shared round states ask for.
        private static readonly string[] FootballSounds =
        {
            "ball_1", "ball_2", "ball_3", "ball_4", "ball_5", "ball_6", "cup_gold", "cup_gold_coins", "cup_silver",
            "you_win", "jackpot_global", "jackpot", "final_bonus_out", "visit_cashier_ball_appears", "visit_cashier_ball_lands",
            "xmas_bg_bet", "start", "stop", "rocket_idle", "rocket_turbo",
            "ufo_in", "ufo_out", "ufo_idle", "ufo_ready", "ufo_shot", "ufo_no_bets", "ufo_balance"
        };

        // The football skin of the game scene (CommonUtils.CurrentSelectedGame == Football): the runner on the
        // scrolling pitch, the football kf counter and its trick-time effects, the crab, jackpots and sounds.
        public static void BuildFootballDisplay(Transform root)
        {
            var gameplay = Add<FootballGameplayBehavior>("FootballGameplay", root);
            // Both curves take inputs from 0 to 32: speed goes from 0.5 to 2, and the multiple
            // follows the input nearly one to one, e.g. an input of 16 gives 1 + 31 × 16 / 32 =
            // 16.5.
            Set(gameplay, "_speedCurve", AnimationCurve.Linear(0, 0.5f, 32, 2));
            Set(gameplay, "_multipleCurve", AnimationCurve.Linear(0, 1, 32, 32));
            Set(gameplay, "timeStop", 1f);
            var runner = Add<FootballCharView>("Runner", gameplay.transform);
            Set(runner, "_speedCurve", AnimationCurve.Linear(0, 1, 1, 2));
            var pitch = Add<MovingObjectsContainerView>("Pitch", gameplay.transform);
            // The pitch scrolls four chunks, named Chunk0 to Chunk3 by Children.
            Set(pitch, "_movingObjects", Children(pitch.transform, "Chunk", 4));
            Set(pitch, "_speedCurve", AnimationCurve.Linear(0, 1, 1, 3));
            var stands = Add<MovingGameplayObjectsView>("Stands", gameplay.transform);
            Set(stands, "_speedCurve", AnimationCurve.Linear(0, 0.2f, 1, 0.6f));
            // The stands drift to x = −20 at a speed that goes from 0.2 to 0.6 along their curve.
            Set(stands, "_endLocalPosition", new Vector3(-20, 0, 0));
            Set(stands, "_onResetEvent", "OnCharacterPosReset");
            var banners = Children(stands.transform, "Banner", 2);
            // The two banners form one ObjectsToSwap entry; Many builds an array of that private
            // nested type because an object[] would not fit the field.
            Set(Add<SwapObjectsOnPosResetController>("BannersSwap", stands.transform), "_objectsToSwap",
                Many(typeof(SwapObjectsOnPosResetController), "ObjectsToSwap", New(typeof(SwapObjectsOnPosResetController), "ObjectsToSwap",
                    ("FirstObject", banners[0]), ("SecondObject", banners[1]))));
            Set(Add<PositionOnLoseAnimEffect>("CameraOnLose", root), "_effectLocalPosition", new Vector3(0, -1, 2));

            var kf = Add<MainKfFootball>("MainKfFootball", root);
            // Anims gives each listed field its own child AxScriptableAnim, named after the field.
            Anims(kf, "_openKf", "_trickAnim", "_loseKfAnim", "_bounceAnim", "_bounceBackAlphaAnim", "_bounceOnLoseAnim",
                "_bounceOnLoseBackAlphaAnim", "_bounceBackTextAlphaAnim");
            // Each of the three fields gets a 0.5 s scale blend from 1 to 1.5 on its own child.
            foreach (var field in new[] { "_bounceBackScaleAnim", "_bounceOnLoseBackScaleAnim", "_bounceBackTextScaleAnim" })
            {
                Set(Set(Blend<org.ElvoMex.Tools.AxAnimBlendScale>(kf, field, 0.5f), "_from", Vector3.one), "_to", Vector3.one * 1.5f);
            }
            // All trick-time effects sit under one TrickTime object, apart from the kf itself.
            var trick = Obj("TrickTime", root).transform;
            Set(Set(Add<PositionTrickTimeEffect>("KfMove", trick), "_effectLocalPosition", new Vector3(0, 40, 0)), "_showTime", 0.5f);
            Set(Set(Add<ScaleTrickTimeEffect>("KfScale", trick), "_defaultScaleVector", Vector3.one), "_effectScaleVector", Vector3.one * 1.3f);
            Set(Add<RotateTrickTimeEffect>("KfRotate", trick), "_rotationMax", new Vector3(0, 0, 8));
            Set(Add<ShakePosTrickTimeEffect>("KfShake", trick), "_maxShakePos", new Vector3(6, 6, 0));
            Add<TMPMaterialValuesTrickTimeEffect>("KfColors", trick);
            // The sparks' emission follows a linear 0 to 1 curve with a cap of 40.
            Set(Set(Add<TrickEffectParticleEmissionRateController>("Sparks", trick), "_animationCurve", AnimationCurve.Linear(0, 0, 1, 1)), "_maxEmission", 40f);
            Set(Add<UIParticlesScaleOnProgressTrickTimeEffect>("Stars", trick), "_scaleCurve", AnimationCurve.Linear(0, 1, 1, 3));

            var crab = Add<CrabLogicController>("Crab", root);
            var spots = Children(crab.transform, "Spot", 2);
            // Only the first spot is moved, to x = 3; the second stays at the crab's origin.
            spots[0].localPosition = new Vector3(3, 0, 0);
            // The crab runs four steps in order: move to spot 0, logic type 3, move to spot 1,
            // logic type 2. New converts the plain ints to the field's enum type.
            Set(crab, "_logicSequence", Many(typeof(CrabLogicController), "CrabLogicElement",
                New(typeof(CrabLogicController), "CrabLogicElement", ("_moveLocalTransform", spots[0])),
                New(typeof(CrabLogicController), "CrabLogicElement", ("_logicType", 3)),
                New(typeof(CrabLogicController), "CrabLogicElement", ("_moveLocalTransform", spots[1])),
                New(typeof(CrabLogicController), "CrabLogicElement", ("_logicType", 2))));

            var jackpotItem = Obj("JackpotItem", root);
            // The jackpot item is made inactive so that it serves only as the bar's item template
            // and never runs as a live item.
            jackpotItem.SetActive(false);
            jackpotItem.AddComponent<JackpotItemFootball>();
            Set(Add<JackpotBarFootball>("JackpotBar", root), "itemPrefab", jackpotItem);

            var prefabs = Obj("FootballPrefabs", root);
            // With the holder inactive, the cup, player cup and ball templates under it stay
            // dormant until the drop system uses them.
            prefabs.SetActive(false);
            var cup = Add<FootballDrop>("Cup", prefabs.transform);
            cup.moveTime = 1f;
            Set(cup, "_flyPosCurve", AnimationCurve.Linear(0, 0, 1, 1));
            Anims(cup, "rotateAnim", "closeAnim");
            var playerCup = Add<FootballDropLinearPlayer>("PlayerCup", prefabs.transform);
            Set(playerCup, "_flyPosCurve", AnimationCurve.Linear(0, 0, 1, 1));
            Anims(playerCup, "rotateAnim");
            Set(playerCup, "animWinIdle", Add<AxScriptableAnimIdle>("animWinIdle", playerCup.transform));
            var ball = Add<FootballDropBallPlayer>("Ball", prefabs.transform);
            Anims(ball, "_animWin", "_rotateAnim");
            Set(ball, "_animIdle", Add<AxScriptableAnimIdle>("_animIdle", ball.transform));
            var drops = Add<FootballDropSystem>("Drops", root);
            Set(drops, "_botSkin", cup);
            Set(drops, "_playerSkin", playerCup);
            Set(drops, "_playerBallDrop", ball);
            // Drops leave from the runner's position, and both drop containers are the drop
            // system's own transform.
            Set(drops, "_manDropPoint", runner.transform);
            Set(drops, "_manContainer", drops.transform);
            Set(drops, "_manPlayerContainer", drops.transform);
            Set(drops, "_anchorOtherDrops", Obj("OtherDropsAnchor", root).transform);

            var sounds = Add<BasicSoundManagerFootball>("Sounds", root);
            Set(sounds, "clips", Clips(FootballSounds));
            // This runs last because the tools need the finished kf to parent the kf text under
            // it.
            BuildFootballTools(root, kf);
        }

        // The scene's camera and tools: the help popup on its button, the kf's shadow text (under the kf text), test toggles.
        private static void BuildFootballTools(Transform root, MainKfFootball kf)
        {
            var camera = Obj("Camera", root, typeof(Camera)).GetComponent<Camera>();
            // The MainCamera tag lets Camera.main find this camera.
            camera.tag = "MainCamera";
            Set(Set(camera.gameObject.AddComponent<CameraHorizontalFOVAdjustment>(), "_startHorizontalFieldOfView", 90f), "_startVerticalFieldOfView", 60f);
            // The post-processing volume takes the profile of the quality level that the screen settings chose.
            var profiles = Array.ConvertAll(QualitySettings.names, n => new UnityEngine.Rendering.VolumeProfile { name = n });
            // One profile is made per quality level name; the last one is the default. Each
            // option's QualityLevel is the profile's index, e.g. the third name maps to level 2.
            Set(Set(camera.gameObject.AddComponent<QualitySettingsVolumeToggler>(), "_defaultProfile", profiles[^1]), "_qualityVolumes",
                Many(typeof(QualitySettingsVolumeToggler), "VolumeOptions", Array.ConvertAll(profiles, p => New(typeof(QualitySettingsVolumeToggler),
                    "VolumeOptions", ("QualityLevel", Array.IndexOf(profiles, p)), ("VolumeProfile", p)))));
            var help = Obj("HelpButton", root, typeof(RectTransform), typeof(UnityEngine.UI.Button));
            // The button's binder and the popup both use the button name "Help".
            Set(help.AddComponent<UIButtonDataBindTurner>(), "buttonName", "Help");
            var popup = Add<OnClickModelShowHideController>("HelpPopup", root);
            // A click on the help button's rect counts as inside the popup rather than outside it.
            Set(Set(popup, "_buttonName", "Help"), "_transformsToClickOutside", new[] { help.GetComponent<RectTransform>() });
            var kfText = Add<TMPro.TextMeshProUGUI>("KfText", kf.transform);
            Set(kf, "_tbKf", kfText);
            // The shadow text is a child of the kf text and takes its original from it.
            Set(Obj("KfShadow", kfText.transform, typeof(TMPro.TextMeshProUGUI), typeof(TMProTextDuplication)).GetComponent<TMProTextDuplication>(), "_originalTMP", kfText);
            Add<SpineRemoveSlotOnStart>("BannerSpine", root);
            var tests = Obj("TestToggles", root).transform;
            // The button and the test containers all use the same event name, OnTestShadows.
            Set(Obj("ShadowsButton", tests, typeof(UnityEngine.UI.Button), typeof(ButtonTestShowHideObjectsModel))
                .GetComponent<ButtonTestShowHideObjectsModel>(), "_modelEventName", "OnTestShadows");
            Set(Add<TestShowShadowsAutoModelContainer>("Shadows", tests), "_modelEventName", "OnTestShadows");
            Set(Add<TestShowSkinnedShadowsAutoModelContainer>("SkinnedShadows", tests), "_modelEventName", "OnTestShadows");
            Add<FootballTest>("FootballTest", tests);
            // One crowd object is shared by the quality toggler, the toggle, the button and the
            // model container below.
            var crowd = new[] { Obj("Crowd", tests) };
            // The crowd is tied to a quality check with lower-quality level 1.
            Set(Set(crowd[0].AddComponent<QualitySettingsGOToggler>(), "_checkLowerQuality", true), "_lowerQualityLevel", 1);
            Set(Obj("CrowdToggle", tests, typeof(UnityEngine.UI.Toggle), typeof(ToggleObjectsEnabler)).GetComponent<ToggleObjectsEnabler>(), "_turnOnObjects", crowd);
            Set(Obj("CrowdButton", tests, typeof(UnityEngine.UI.Button), typeof(ButtonTestShowHideObjects)).GetComponent<ButtonTestShowHideObjects>(), "_objectsToSwitch", crowd);
            Set(Set(Add<TestShowHideObjectsModelContainer>("CrowdByModel", tests), "_modelEventName", "OnTestShadows"), "_objectsToSwitch", crowd);
            Set(Add<TestShowShadowsModelContainer>("CrowdShadows", tests), "_modelEventName", "OnTestShadows");
            Add<FootballCharTestFPSView>("RunnerFpsTest", tests);
        }

        // The football seat's own widgets: the state panels (with the new-ball ring), the ball anchor, the win pulse.
        private static void BuildFootballSeat(Transform widgets)
        {
            var filling = Add<FootballPlayerFilling>("FootballFilling", widgets);
            // Panels open along a 0 to 1 curve and close along 1 to 0, over 0.2 s.
            filling.timeAnim = 0.2f;
            filling.openAnim = AnimationCurve.Linear(0, 0, 1, 1);
            filling.closeAnim = AnimationCurve.Linear(0, 1, 1, 0);
            var panels = new List<object>();
            // Five panels are made: Ready and WaitPlay share one, Win and WinInfo share one, and
            // Play, Lose and NewBall each get their own.
            foreach (var types in new[] { new[] { EPilotPlayerStateType.Ready, EPilotPlayerStateType.WaitPlay },
                new[] { EPilotPlayerStateType.Play }, new[] { EPilotPlayerStateType.Win, EPilotPlayerStateType.WinInfo },
                new[] { EPilotPlayerStateType.Lose }, new[] { EPilotPlayerStateType.NewBall } })
            {
                // Each panel is named after its first state, e.g. "ReadyPanel" or "WinPanel".
                var panel = Obj(types[0] + "Panel", filling.transform);
                panels.Add(New(typeof(FootballPlayerFilling), "FootballPlayerStatusFillingData", ("types", new List<EPilotPlayerStateType>(types)),
                    ("panel", panel), ("image", panel.AddComponent<UnityEngine.UI.Image>()), ("color", Color.white)));
            }
            // Items turns the boxed entries into a List of FootballPlayerStatusFillingData, so the
            // list matches the field's type.
            Set(filling, "items", Items(panels));
            Add<FootballPlayerBallAnchor>("BallAnchor", widgets);
            Add<WinSumEffectAnim>("WinSum", widgets);
        }

        private static List<AudioClip> Clips(string[] names)
        {
            // Each clip is named after its entry and has length 1.
            return new List<AudioClip>(Array.ConvertAll(names, n => new AudioClip { name = n, length = 1f }));
        }

        // A blend animation of kind T on its own child of owner (or on the object that it moves), played over time
        // along a linear curve.
        private static T Blend<T>(Component owner, string field, float time, GameObject on = null) where T : org.ElvoMex.Tools.AxAnimBlend
        {
            // When on is given, the blend goes on that object; otherwise it goes on a new child
            // named after the field. Either way it is assigned to owner's field.
            var anim = Blend<T>(on != null ? on : Obj(field, owner.transform), time);
            Set(owner, field, anim);
            return anim;
        }

        // A blend animation of kind T on the object, played over time along a linear curve.
        private static T Blend<T>(GameObject on, float time) where T : org.ElvoMex.Tools.AxAnimBlend
        {
            // The blend runs along a linear 0 to 1 curve over the given time.
            return Set(Set(on.AddComponent<T>(), "blend", AnimationCurve.Linear(0, 0, 1, 1)), "time", time);
        }

        private static Transform[] Children(Transform parent, string name, int count)
        {
            var children = new Transform[count];
            for (var i = 0; i < count; i++)
            {
                // Children are numbered from 0, e.g. name "Spot" with count 2 gives Spot0 and
                // Spot1.
                children[i] = Obj(name + i, parent).transform;
            }
            return children;
        }

        private static void Anims(Component owner, params string[] fields)
        {
            foreach (var field in fields)
            {
                Set(owner, field, Add<AxScriptableAnim>(field, owner.transform));
            }
        }

        // A scene-held value of a private nested [Serializable] type of owner, with the given fields set.
        private static object New(Type owner, string type, params (string Field, object Value)[] fields)
        {
            // Only non-public nested types are searched. An unknown name returns null, which makes
            // CreateInstance throw.
            var t = owner.GetNestedType(type, BindingFlags.NonPublic);
            var value = Activator.CreateInstance(t);
            foreach (var (field, v) in fields)
            {
                var info = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // An enum field turns a boxed int into its enum value, e.g. 3 into that enum's
                // member 3. Other values are set as they are.
                info.SetValue(value, info.FieldType.IsEnum ? Enum.ToObject(info.FieldType, v) : v);
            }
            return value;
        }

        // A scene-held list of the items' own type.
        private static IList Items(IEnumerable<object> items)
        {
            var all = items.ToList();
            // The element type comes from the first item. An empty sequence throws at all[0], and
            // an item of another type makes Add throw.
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(all[0].GetType()));
            all.ForEach(i => list.Add(i));
            return list;
        }

        private static Array Many(Type owner, string type, params object[] items)
        {
            // Array.Copy casts each object into the nested element type and throws on an item that
            // does not fit.
            var array = Array.CreateInstance(owner.GetNestedType(type, BindingFlags.NonPublic), items.Length);
            Array.Copy(items, array, items.Length);
            return array;
        }
    }
}
