using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using org.ElvoMex.Tools.Anims.AnimCore;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims.AnimCore.Group;
using RocketGame;
using RocketGame.Bg;
using RocketGame.FsmMain;
using RocketGame.HyperSpeed;
using RocketGame.KfLine;
using RocketGame.PilotCommon.UI;
using RocketGame.Preparing;
using RocketGame.Trajectory;
using RocketGame.UI;
using RocketGame.UI.State;
using SolreTec.Common;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        // The game scene (GameScene, loaded by CommonUtils.SceneSelectGameLoad): the round's main FSM and the round display.
        private static void BuildGame()
        {
            var root = Obj("Game").transform;
            Add<RocketGameMain>("RocketGameMain", root);
            Add<RocketRestartEventController>("RestartEventController", root);
            Add<ClientGameLogger>("ClientGameLogger", root);
            Add<BotsEvents>("BotsEvents", root);
            if (SolreTec.CommonUtils.CurrentSelectedGame == SolreTec.EGameType.Football)
            {
                BuildFootballDisplay(Ui<RectTransform>("FootballDisplay", root).transform);
            }
            else
            {
                BuildRoundDisplay(Ui<RectTransform>("RoundDisplay", root).transform);
                Set(Add<BasicSoundManager>("Sounds", root), "clips", Clips(RocketSounds));
            }
            BuildJackpots(root);
            Branding(root);
            Disclaimer(root);
            BuildSeats(root);
            GameTools(root);
        }

        // The clips that the rocket game's round, timers, popups, jackpots and UFO ask the sound manager for.
        private static readonly string[] RocketSounds =
        {
            "start", "stop", "rocket_start", "rocket_active", "rocket_end", "rocket_idle", "rocket_turbo", "xmas_bg_bet",
            "countdown_final", "popup_good", "popup_awesome", "popup_outstanding", "you_win", "jackpot_global", "jackpot", "jp",
            "final_bonus_out", "ufo_in", "ufo_out", "ufo_idle", "ufo_ready", "ufo_shot", "ufo_no_bets", "ufo_balance"
        };

        private static void BuildRoundDisplay(Transform root)
        {
            Sky(Ui<RocketBackground>("Background", root).transform, Obj("SkyPrefabs", root));
            var snow = Ui<SnowParticlesBgController>("Snow", root);
            var snowParticles = snow.gameObject.AddComponent<ParticleSystem>();
            Set(snow, "_particles", snowParticles);
            Set(Set(Ui<ParticlesContainerWidthAutoSizer>("SnowWidth", snow.transform), "_containerRect", root), "_particles", snowParticles);
            Ui<HyperSpeedEffect>("HyperSpeed", root);
            // The flight's direction turns from straight up to the top right over 8 s, then holds there.
            var trajectory = Ui<RocketTrajectory>("Trajectory", root);
            var rocket = Ui<RectTransform>("Rocket", trajectory.transform);
            Set(Set(Set(trajectory, "m_Rocket", rocket), "SpeedX", AnimationCurve.Linear(0, 0, 8, 1)), "SpeedY", AnimationCurve.Linear(0, 0, 8, 1));
            Set(Set(trajectory, "PingPongX", AnimationCurve.Constant(0, 1, 1)), "PingPongY", AnimationCurve.Constant(0, 1, 1));
            Ui<RocketTrajectoryExplosionController>("Explosion", root);
            // The kf ladder speeds up over its first second; an item is full size and opaque at the rocket's height,
            // half of both 200 px (the stand-in's canvas is in pixels) away; the items fade in at the bottom and out at the top.
            var kfLine = Set(Ui<KfLineController>("KfLine", root), "_proto", Ui<KfLineItem>("KfLineItem", root));
            Set(Set(Set(kfLine, "_targetRocket", rocket), "_maxItemDistance", 200f), "_accelCurve", AnimationCurve.Linear(0, 0, 1, 1));
            Set(Set(kfLine, "_scaleCurve", AnimationCurve.Linear(0, 0.5f, 1, 1)), "_colorItemsLifetime", Alpha((0, 0.5f), (1, 1)));
            Set(kfLine, "_extraAlphaGradient", Alpha((0, 0), (0.2f, 1), (0.8f, 1), (1, 0)));
            Blend<AxAnimBlendRect>(Ui<MainKf>("MainKf", root), "_changePosWithStatus", 0.3f);
            Ui<KfStatus>("KfStatus", root);
            Ui<StateViewBinder>("StateView", root);
            Ui<KFStatusBackgrounds>("KfStatusBackgrounds", root);
            Ui<KFStatusBackgroundMaterialFloat>("KfStatusMaterial", root);
            Ui<KFStatusSoundsGlobalModelBinder>("KfStatusSounds", root);

            var bet = Ui<RectTransform>("BetState", root).transform;
            Ui<RocketBetState>("RocketOnPad", bet);
            // The countdown's fade group holds its timer text, which grows in as the bet phase opens and shrinks away
            // as it closes (before the flight).
            var countdown = Ui<RocketBetStateTimer>("BetCountdown", bet);
            var timer = Ui<SimpleTimer>("BetTimer", countdown.transform);
            timer.Format = "{0}";
            Set(Set(countdown, "timer", timer), "alpha", countdown.gameObject.AddComponent<CanvasGroup>());
            OpenClose(countdown, 0.5f, timer.gameObject);

            var messages = Ui<GameMessages>("Messages", root);
            Set(messages, "_tMessage", Ui<TextAutoSizer>("MessageText", messages.transform));

            // The history strip: its items in a row under the mask, which hides the one that moves out; the newest
            // item grows in from nothing as the strip moves on.
            var mask = Ui<RectMask2D>("HistoryMask", root);
            var history = Ui<HistoryListAnim>("History", mask.transform);
            history.gameObject.AddComponent<HorizontalLayoutGroup>().spacing = history.spacing;
            history.proto = Ui<HistoryItemTmp>("HistoryItem", history.transform);
            Set(history.proto, "datas", Stages(typeof(HistoryItemTmp), 4));
            history.proto.open = Set(Set(Blend<AxAnimBlendScale>(history.proto, "open", 0.1f, history.proto.gameObject), "_from", Vector3.zero), "_to", Vector3.one);
            history.rtAnim = (RectTransform)history.transform;
            history.rtMask = (RectTransform)mask.transform;
            history.rtMask.sizeDelta = new Vector2(1000, 50);
        }

        // The owner's "open" and "close" animations, played by the owner only: the object grows in from nothing and shrinks away.
        private static void OpenClose(Component owner, float time, GameObject on)
        {
            foreach (var (field, from) in new[] { ("open", 0f), ("close", 1f) })
            {
                Set(Set(Set(Blend<AxAnimBlendScale>(owner, field, time, on), "_from", Vector3.one * from), "_to", Vector3.one * (1 - from)), "playOnEnable", false);
            }
        }

        // White, with the given alpha keys (time, alpha).
        private static Gradient Alpha(params (float Time, float Alpha)[] keys)
        {
            return new Gradient { alphaKeys = Array.ConvertAll(keys, k => new GradientAlphaKey(k.Alpha, k.Time)) };
        }

        // The sky's objects that follow the round's progress (IObjectProgress under RocketBackground): the star
        // particles, the planets' arcs, the flying objects and shooting stars with trails; prefabs under an inactive holder.
        private static void Sky(Transform sky, GameObject prefabs)
        {
            prefabs.SetActive(false);
            var stars = Ui<BackgroundStars>("Stars", sky);
            stars.directionStart = new Vector2(-1, -1);
            stars.speedRange = new Vector2(1, 30);
            stars.easingPlay = stars.easingStop = AnimationCurve.EaseInOut(0, 0, 1, 1);
            var target = Ui<RectTransform>("PlanetTarget", sky);
            target.anchoredPosition = new Vector2(-900, -700);
            foreach (var mover in new MonoBehaviour[] { Ui<CurvedMover>("Planet", sky), Ui<CurvedMoverSimple>("Moon", sky) })
            {
                Set(Set(Set(mover, "_targetPoint", target), "_duration", 20f), "_animationCurve", AnimationCurve.EaseInOut(0, 0, 1, 1));
            }
            var star = Ui<Star>("ShootingStar", prefabs.transform);
            var trail = Ui<Trail>("Trail", star.transform);
            Set(star, "_trail", Set(trail, "_trailRenderer", trail.gameObject.AddComponent<TrailRenderer>()));
            foreach (var item in new FlyObject[] { Ui<FlyObject>("FlyObject", prefabs.transform), star })
            {
                var spawner = Ui<FlyObjectsSpawner>(item.name + "s", sky);
                spawner.data = Set(new FlyObjectSpawnData(), "objects", item);
                Set(spawner.data, "maxSpawn", 4);
            }
            Ui<StartedBGObject>("StartedBG", sky);
        }

        // n blank entries of a list of the component's private [Serializable] class (the four kf stages' art).
        private static IList Stages(Type owner, int n)
        {
            var type = owner.GetNestedType("RocketHistoryData", BindingFlags.NonPublic);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            for (var i = 0; i < n; i++)
            {
                list.Add(Activator.CreateInstance(type, true));
            }
            return list;
        }

        // A UI object (RectTransform) with T. Animation references that the art would fill get an empty
        // animation group, as the prefabs' animations are not here.
        private static T Ui<T>(string name, Transform parent) where T : Component
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            var component = go.GetComponent<T>();
            if (component == null) component = go.AddComponent<T>();
            for (var type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var anim = field.FieldType == typeof(AxAnimBlend) ? typeof(AxAnimBlendCanvasGroup) : typeof(AxAnimGroup);
                    if (field.FieldType.IsAssignableFrom(anim) && field.FieldType != typeof(Component) && field.GetValue(component) == null)
                    {
                        field.SetValue(component, Obj(field.Name, go.transform, anim).GetComponent(anim));
                    }
                }
            }
            return component;
        }
    }
}
