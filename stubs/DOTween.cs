// Stand-in for DOTween (DG.Tweening), outside code that no registry serves: a small working
// replacement with only what src/ calls. A behaviour of its own advances every tween each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease
	{
		OutQuad,
	}

	/// <summary>
	/// Moves a value from start to end over duration while playing, handing each eased value to the setter.
	/// </summary>
	public class Tween
	{
		readonly Action<float> setter;
		readonly float startValue, endValue, duration;
		float elapsed;
		bool playing;
		bool autoKill = true;
		bool killed;
		Ease ease;

		internal Tween(Action<float> setter, float startValue, float endValue, float duration)
		{
			this.setter = setter;
			this.startValue = startValue;
			this.endValue = endValue;
			this.duration = duration;
		}

		public Tween SetEase(Ease ease)
		{
			this.ease = ease;
			return this;
		}

		public Tween SetAutoKill(bool autoKill)
		{
			this.autoKill = autoKill;
			return this;
		}

		public void Play() => playing = true;

		public void PlayForward() => playing = true;

		/// <summary>
		/// Back to the start value, paused.
		/// </summary>
		public void Rewind()
		{
			playing = false;
			elapsed = 0;
			setter(startValue);
		}

		/// <summary>
		/// Stops it for good; the next update drops it.
		/// </summary>
		public void Kill() => killed = true;

		/// <summary>
		/// False once it has ended and is to be killed.
		/// </summary>
		internal bool advance(float deltaTime)
		{
			if (killed)
				return false;
			if (!playing)
				return true;
			elapsed = Math.Min(elapsed + deltaTime, duration);
			var t = duration > 0 ? elapsed / duration : 1;
			if (ease == Ease.OutQuad)
				t = 1 - (1 - t) * (1 - t);
			setter(startValue + (endValue - startValue) * t);
			playing = elapsed < duration;
			return playing || !autoKill;
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new();
		static TweenUpdater updater;

		public static Tween To(Action<float> setter, float startValue, float endValue, float duration)
		{
			updater ??= new GameObject().AddComponent<TweenUpdater>();
			var tween = new Tween(setter, startValue, endValue, duration);
			tweens.Add(tween);
			return tween;
		}

		internal static void update(float deltaTime) => tweens.RemoveAll(tween => !tween.advance(deltaTime));
	}

	class TweenUpdater : MonoBehaviour
	{
		void Update() => DOTween.update(Time.deltaTime);
	}
}
