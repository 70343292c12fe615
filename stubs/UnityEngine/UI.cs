// Stand-in for Unity's UI module, not Unity itself: texts that fade, fill images and buttons that
// the host taps.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		float target;
		float fadeLeft;

		public float alpha { get; private set; } = 1;

		/// <summary>
		/// Moves alpha to the target evenly over duration seconds of scaled time (the game never
		/// asks to ignore the time scale); at once for a duration of 0.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			target = alpha;
			fadeLeft = duration;
			if (duration <= 0) {
				this.alpha = alpha;
			}
		}

		internal void Fade()
		{
			float step = Math.Min (Time.deltaTime, fadeLeft);
			if (step > 0) {
				alpha += (target - alpha) * step / fadeLeft;
				fadeLeft -= step;
			}
		}
	}

	public class Image : Behaviour
	{
		float fill = 1;

		/// <summary>
		/// Clamped to 0..1.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		/// <summary>
		/// The host fires it for a tap while the button is shown and interactable.
		/// </summary>
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener(Action call)
			{
				listeners.Add (call);
			}

			public void Invoke()
			{
				foreach (Action call in listeners) {
					call ();
				}
			}
		}
	}
}
