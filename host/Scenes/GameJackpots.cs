using System.Linq;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Lists;
using RocketGame;
using RocketGame._SRC.PilotCommon.Components;
using RocketGame.PilotCommon.Game.CommunityJackpot;
using RocketGame.UI;
using RocketGame.UI.Jp;
using SolreTec.RocketGame.PilotCommon;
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
                Set(marks, "_indicators", Enumerable.Range(1, 8).Select(i => Obj("Seat" + i, marks.transform)).ToList());
                Set(item, viewField, Set(view, "_jpMinBetPlayerPanel", marks));
            }
            Set(bar, "itemPrefab", item.gameObject);
            }
            Add<RocketJpSpaceEnabler>("JackpotSpace", root);

            var bets = Add<BotListPool>("BetsList", root);
            var row = Add<BotRocket>("BetRow", prefabs.transform);
            row.gameObject.AddComponent<RectMoveableComponent>();
            Set(bets, "itemPrefab", row.gameObject);
            var star = Add<JackpotStar>("JackpotStar", prefabs.transform);
            Set(star, "_animCurve", AnimationCurve.EaseInOut(0, 0, 1, 1));
            Set(bets, "_starPrefab", star);
            var stars = Add<JackpotStarsContainer>("JackpotStars", root);
            Set(Set(stars, "_starPrefab", star), "_starsContainer", stars.transform);

            var ufo = Add<UFODrop>("UFO", root);
            ufo.RayImage = Add<UnityEngine.UI.Image>("Ray", ufo.transform);
            ufo.RayImage.material = new Material(Shader.Find("UI/UFORay"));
            ufo.TextFlareAnim = Add<AxScriptableAnim>("TextFlare", ufo.transform);
            foreach (var anim in new[] { "_showTextAnim", "_hideTextAnim", "_showBottomTextAnim" })
            {
                Set(ufo, anim, Add<AxScriptableAnim>(anim, ufo.transform));
            }
            ufo.VFXPool = Add<UFOVFXPool>("UFOTexts", root);
            ufo.VFXPool.prefab = Add<UFODropVFX>("UFOText", prefabs.transform);
            ufo.VFXPool.parent = ufo.VFXPool.transform;
            ufo.gameObject.SetActive(false);
            Set(Add<CommunityJackpotView>("CommunityJackpot", root), "UFO", ufo);
            Add<IdleUFOController>("IdleUFO", root);
        }
    }
}
