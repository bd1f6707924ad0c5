using System.Linq;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Anims.AnimCore;
using org.ElvoMex.Tools.Lists;
using RocketGame;
using RocketGame._SRC.PilotCommon.Components;
using RocketGame.PilotCommon.Game.CommunityJackpot;
using RocketGame.UI;
using RocketGame.UI.Jp;
using SolreTec.RocketGame.PilotCommon;
using TMPro;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        // The game scene's jackpots: the jackpot bar, the bets list with the global-jackpot star and winner panel,
        // the community-jackpot UFO and the idle UFO.
        // Prefabs sit under an inactive holder, as prefab assets would.
        public static void BuildJackpots(Transform root)
        {
            var prefabs = Obj("JackpotPrefabs", root);
            prefabs.SetActive(false);

            if (SolreTec.CommonUtils.CurrentSelectedGame != SolreTec.EGameType.Football) // football: its own bar
            {
                var bar = Add<JackpotBar>("JackpotBar", root);
                var item = Add<JackpotItem>("JackpotItem", prefabs.transform);
            foreach (var viewField in new[] { "_simpleView", "_globalView" })
            {
                // Each view holds the min-bet marks of the eight seats.
                var view = Add<JackpotItemView>(viewField, item.transform);
                var marks = Add<JpMinBetPlayerPanel>("MinBetMarks", view.transform);
                Set(marks, "_indicators", Enumerable.Range(1, SeatsCount).Select(i => Obj("Seat" + i, marks.transform)).ToList());
                Set(item, viewField, Set(view, "_jpMinBetPlayerPanel", marks));
            }
            Set(bar, "itemPrefab", item.gameObject);
            }
            Add<RocketJpSpaceEnabler>("JackpotSpace", root);

            var bets = Add<BotListPool>("BetsList", root);
            var row = Add<BotRocket>("BetRow", prefabs.transform);
            row.gameObject.AddComponent<RectMoveableComponent>();
            Set(Set(bets, "itemPrefab", row.gameObject), "_jackpotBotPanel", JackpotBotPanel(root));
            var star = Add<JackpotStar>("JackpotStar", prefabs.transform);
            Set(star, "_animCurve", AnimationCurve.EaseInOut(0, 0, 1, 1));
            Set(bets, "_starPrefab", star);
            var stars = Add<JackpotStarsContainer>("JackpotStars", root);
            Set(Set(stars, "_starPrefab", star), "_starsContainer", stars.transform);

            var ufo = Add<UFODrop>("UFO", root);
            ufo.RayImage = Add<UnityEngine.UI.Image>("Ray", ufo.transform);
            ufo.RayImage.material = new Material(Shader.Find("UI/UFORay"));
            ufo.TextFlareAnim = Add<AxScriptableAnim>("TextFlare", ufo.transform);
            foreach (var anim in new[] { "_showTextAnim", "_hideTextAnim" })
            {
                Set(ufo, anim, Add<AxScriptableAnim>(anim, ufo.transform));
            }
            // The bottom text ("No bets") shows as its animation plays and goes when that is stopped.
            var bottomText = Add<TextMeshProUGUI>("_bottomText", ufo.transform);
            Set(Set(ufo, "_bottomText", bottomText), "_showBottomTextAnim", Set(Set(Add<AxAnimGameObjects>("_showBottomTextAnim", ufo.transform),
                "_gameObjects", new[] { bottomText.gameObject }), "playOnEnable", false));
            ufo.VFXPool = Add<UFOVFXPool>("UFOTexts", root);
            ufo.VFXPool.prefab = Add<UFODropVFX>("UFOText", prefabs.transform);
            ufo.VFXPool.parent = ufo.VFXPool.transform;
            ufo.gameObject.SetActive(false);
            Set(Add<CommunityJackpotView>("CommunityJackpot", root), "UFO", ufo);
            Add<IdleUFOController>("IdleUFO", root);
        }

        // The bets list's winner panel: its content (the winner, the jackpot and its value) fades in, and out after its
        // rounds; its popup (the big jackpot and value) grows to the open scale, settles (the pulse) and shrinks away
        // after its time. The open scale is the open curve's last key and the idle curve's first.
        private static JackpotBotPanelView JackpotBotPanel(Transform root)
        {
            var panel = Add<JackpotBotPanelView>("JackpotBotPanel", root);
            var content = Obj("Content", panel.transform, typeof(CanvasGroup));
            var popup = Obj("Popup", content.transform);
            foreach (var field in new[] { "_nameText", "_playerNameText", "_valueText", "_nameBigText", "_valueBigText" })
            {
                Set(panel, field, Add<TextMeshProUGUI>(field, (field.EndsWith("BigText") ? popup : content).transform));
            }
            foreach (var field in new[] { "_placeImage", "_backgroundImage", "_glowBackImage", "_globalImage" })
            {
                Set(panel, field, Add<UnityEngine.UI.Image>(field, content.transform));
            }
            AxAnim Fade(float from) => Set(Set(Set(Set(Blend<AxAnimBlendCanvasGroup>(content, 0.3f), "_canvasGroup", content.GetComponent<CanvasGroup>()),
                "_start", from), "_end", 1 - from), "playOnEnable", false);
            AxScriptableAnim Scale(float from, float to) => Set(Set(popup.AddComponent<AxScriptableAnim>(), "cfg",
                new AnimConfig { TimeAnim = 0.3f, ScaleAnim = true, Scale = AnimationCurve.Linear(0, from, 1, to) }), "playOnEnable", false);
            var open = Scale(0, 1);
            var idle = Scale(1, 1);
            Set(Set(Set(panel, "_openScaleAnim", open), "_idleScaleAnim", idle), "_openAnims", new[] { Fade(0), open });
            Set(Set(Set(panel, "_pulseAnims", new AxAnim[] { idle }), "_pulseWait", 0.3f), "_closePopupAnims", new AxAnim[] { Scale(1, 0) });
            return Set(panel, "_closeAnims", new[] { Fade(1) });
        }
    }
}
