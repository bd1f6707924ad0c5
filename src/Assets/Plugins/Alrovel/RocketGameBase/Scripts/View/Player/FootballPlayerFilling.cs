/*
 * Shows the coloured panel whose type list holds the player's state, with a fade out and a fade in
 * on one path. A "NewBallRingShow" change for this index takes priority: while it is true the
 * NewBall panel is shown, and other states are only cached until it turns false.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core.Path;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools;
using RocketGame;
using RocketGame.Game;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.UI.Player
{
    public class FootballPlayerFilling : AIndexedBinder, IPlayerStateSubscriber
    {
        /// <summary>
        /// The type list of the open group, compared by reference; it starts as a non-null empty
        /// list, so the first change runs the close fade.
        /// </summary>
        private List<EPilotPlayerStateType> _currentTypes = new();
        
        [System.Serializable]
        private class FootballPlayerStatusFillingData
        {
            public List<EPilotPlayerStateType> types;
            public GameObject panel;
            public Image image;
            public Color color;


            public void Open()
            {
                panel.SetActive(true);
                image.color = color;
            }

            public void Close()
            {
                panel.SetActive(false);
            }
        }

        [SerializeField] List<FootballPlayerStatusFillingData> items;

        public AnimationCurve openAnim;
        public AnimationCurve closeAnim;
        public float timeAnim;

        public CanvasGroup alpha;
        

        public void SetState(EPilotPlayerStateType panelType)
        {
            // Other states are always cached, and while the ball ring is shown they change nothing
            // on screen.
            if (panelType != EPilotPlayerStateType.NewBall)
            {
                _cashedType = panelType;
                if (_needShowBall)
                {
                    return;
                }
            }

            
            // Yields null when no item lists the state; the panels are then closed with no fade
            // in.
            var newTypes = items.FirstOrDefault(t => t.types.Contains(panelType))?.types;
            // The same item group means the right panel is already open.
            if (_currentTypes == newTypes )
            {
                return;
            }
            // A new path runs the close fade, then the panel swap, then the open fade, one after
            // another.
            Path = CPath.Create();
            if (_currentTypes != null)
            {
                AnimClose();
                
            }
            Path.Action(() =>
            {
                OpenPanel(panelType);
            });
            if (newTypes != null)
            {
                AnimOpen();
            }
            _currentTypes = newTypes;
        }

        private void OpenPanel(EPilotPlayerStateType panelType)
        {
            
            // Every panel is closed first, then each item listing the state is opened, so several
            // can open at once.
            foreach (var item in items)
            {
                item.Close();
            }

            foreach (var item in items)
            {
                if (item.types.Contains(panelType))
                {
                    item.Open();
                }
            }
        }

        private void AnimOpen()
        {
            // Both fades run a 0..1 progress over timeAnim and set the alpha from their curve.
            EasingPath.EasingLinear(Path,timeAnim , 
                0f,
                1f, (float f) =>
                {
                    SetAlpha(openAnim.Evaluate(f));
                });
        }

        
        private void AnimClose()
        {
            EasingPath.EasingLinear(Path,timeAnim , 
                0f,
                1f, (float f) =>
                {
                    SetAlpha(closeAnim.Evaluate(f));
                });
        }
        private void SetAlpha(float value)
        {
            alpha.alpha = value;
        }

        protected override void Bind()
        {
            
            Model.EventManager.Bind<bool>(Constants.OnChanged(SolreTec.CommonUtils.Field(Index, "NewBallRingShow")), OnNewBallShowChanged);
        }
        
        protected override void Unbind()
        {
            
            Model.EventManager.UnBind<bool>(Constants.OnChanged(SolreTec.CommonUtils.Field(Index, "NewBallRingShow")), OnNewBallShowChanged);
        }


        private bool _needShowBall;
        private EPilotPlayerStateType _cashedType;
        
        /// <summary>
        /// True shows the NewBall panel; false restores the last cached state.
        /// </summary>
        public void OnNewBallShowChanged(bool value)
        {
            _needShowBall = value;
            if (_needShowBall)
            {
                SetState(EPilotPlayerStateType.NewBall);
                return;
            }
            SetState(_cashedType);
            
        }
    }
}   
