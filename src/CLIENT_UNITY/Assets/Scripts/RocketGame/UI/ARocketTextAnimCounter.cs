/*
 * Base for counters that animate numeric text from the shown value to a goal, while subclasses
 * render the text and colour. SetTextAnim runs on the main Path and replaces any count already
 * running. SetHardText and ResetText cancel the count by assigning a fresh empty path, and
 * SetAfterPath queues a hard set behind whatever is pending. ScaleAnim and ColorAnim run on
 * separate paths, so they can overlap the count.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using SolreTec;
using SolreTec.Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
	public abstract class ARocketTextAnimCounter : MonoBehaviourPath
	{
		private long _currentValue;
		private long _goalValue;
		public bool AnimDone { get; private set; } = true;
		public Color colorAnim = Color.white;
		/// <summary>
		/// format for currency value (empty in game)
		/// </summary>
		private string _currencyFormat = "";
		private CPath _colorPath;

		private Transform _textTransform;

		protected abstract void SetText(string text);

		protected abstract void SetColor(Color clr);

		protected abstract Color GetColor();

		protected abstract Transform GetTextTransform();


		private void Start()
		{
			AnimDone = true;
			_textTransform = GetTextTransform();
		}

		/// <summary>
		/// animate
		/// </summary>
		/// <param name="time">time for anim (in seconds)</param>
		/// <param name="to">value to animate to</param>
		/// <param name="currency">currency (optional)</param>
		/// <param name="delay">delay before start animate</param>
		public void SetTextAnim(float time, long to, string currency = null, float delay = 0)
		{
			if (currency != null)
			{
				_currencyFormat = currency;
			}

			// A repeated call with the same goal neither restarts nor reformats the text; a new
			// currency only takes effect on later writes.
			if (_goalValue == to)
			{
				return;
			}

			AnimDone = false;

			_goalValue = to;
			
			Path = CPath.Create();

			// Counts from the currently shown value, so an interrupted count continues from where
			// it stopped. For example, going from 100 to 500 over 2 s shows 300 at 1 s. The final
			// action writes the exact goal because the cast to long truncates intermediate values.
			EasingPath.EasingLinear(Path.Wait(delay), time, _currentValue, to, f =>
			{
				_currentValue = (long) f;
				SetText(GameUtils.GetFormattedValueString(_currentValue, _currencyFormat));
			}).Action(() =>
			{
				SetText(GameUtils.GetFormattedValueString(_goalValue, _currencyFormat));
				AnimDone = true;
			});
		}

		public void ScaleAnim(float timeIn, float timeOut, float wait, float scale)
		{
			// Bounces in to scale over timeIn, then pulses over three thirds of the wait and
			// returns to 1 over timeOut; with scale 1.2 the steps run 1→1.2→1.32→1.2→1.32→1.
			EasingPath.EasingLinear(EasingPath.EasingLinear(
					EasingPath.EasingLinear(EasingPath.EasingLinear(
							EasingPath.EasingBounceEaseIn(CreateNewPath(false), timeIn, 1, scale, (f =>
							{
								_textTransform.localScale = new Vector3(f, f, 1);
							})), wait* 0.33f, scale, scale * 1.1f, (f2 =>
					{
						_textTransform.localScale = new Vector3(f2, f2, 1);
					})), wait* 0.33f, scale * 1.1f, scale,
					(f =>
					{
						_textTransform.localScale = new Vector3(f, f, 1);
					})), wait* 0.33f, scale, scale * 1.1f, (f2 =>
				{
					_textTransform.localScale = new Vector3(f2, f2, 1);
				})),
				timeOut, scale * 1.1f, 1f,
				(f =>
				{
					_textTransform.localScale = new Vector3(f, f, 1);
				}));
		}

		public void ColorAnim(float time)
		{
			Color start = Color.white;
			
			// Clears the previous colour path so two colour animations do not write over each
			// other.
			_colorPath?.Clear();

			// The start colour is read when the path begins, not when this is called. The colour
			// moves toward colorAnim for 40% of the time, holds for 20% and returns to the start
			// colour for the last 40%, so a time of 1 gives 0.4, 0.2 and 0.4 seconds.
			_colorPath = EasingPath.EasingCircEaseIn(EasingPath.EasingCubicEaseOut(CreateNewPath(false).Action(() =>
			{
				start = GetColor();
			}), time*0.4f, 0, 1, value =>
			{
				SetColor(Color.Lerp(start, colorAnim, value));
			}).Wait(time*0.2f), time*0.4f, 1, 0, f =>
			{
				SetColor(Color.Lerp(start, colorAnim, f));
			});
		}

		public void ResetText()
		{
			_goalValue = 0;
			_currentValue = 0;
			SetText("");
			Path = CPath.Create();
		}

		public void SetFormat(string currency)
		{
			_currencyFormat = currency;
		}
		
		public void SetHardText(long to)
		{
			//reset path
			Path = CPath.Create();
			
			_currentValue = to;
			_goalValue = to;
			SetText(GameUtils.GetFormattedValueString(_currentValue, _currencyFormat));
		}

		public void SetAfterPath(long to)
		{//use this if need to set after last animation done
			// With no path the value is set at once; otherwise the set is appended, and because
			// SetHardText replaces Path, anything queued after it is dropped.
			if (Path == null)
			{
				SetHardText(to);
			}
			else
			{
				Path.Action(() =>
				{
					SetHardText(to);
				});
			}
		}
	}
}
