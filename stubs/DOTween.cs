// A small working replacement of the tween library's calls that the game makes: each tween moves
// its value from start to end over its duration on the engine's game clock; Kill stops it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void DOSetter<T>(T value);
	public enum Ease { Linear }

	public abstract class Tween
	{
		internal float elapsed, duration;
		internal bool killed;
		internal abstract void Apply(float t);
	}

	public abstract class Tweener : Tween { }

	sealed class FloatTweener : Tweener
	{
		internal DOSetter<float> setter;
		internal Func<float> from;
		internal float start, end;
		bool begun;
		internal override void Apply(float t)
		{
			if (!begun && from != null) start = from();
			begun = true;
			setter(start + (end - start) * t);
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> running = new List<Tween>();
		static int resets;

		public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
		{
			return Run(new FloatTweener { setter = setter, start = startValue, end = endValue, duration = duration });
		}

		internal static Tweener Run(FloatTweener t)
		{
			if (resets != Engine.resets) { running.Clear(); resets = Engine.resets; }
			Engine.Ticked -= Update;
			Engine.Ticked += Update;
			running.Add(t);
			return t;
		}

		static void Update()
		{
			foreach (Tween t in running.ToArray())
			{
				if (t.killed) { running.Remove(t); continue; }
				t.elapsed += Time.deltaTime;
				bool end = t.elapsed >= t.duration;
				try { t.Apply(end ? 1f : t.elapsed / t.duration); }
				catch (Exception) { t.killed = true; }
				if (end) running.Remove(t);
			}
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>Moves the local position; the tween drives one 0..1 value between the two points.</summary>
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = target.localPosition;
			FloatTweener t = new FloatTweener { duration = duration, start = 0, end = 1 };
			t.from = () => { from = target.localPosition; return 0; };
			t.setter = v => target.localPosition = Vector3.Lerp(from, endValue, v);
			return DOTween.Run(t);
		}
	}

	public static class ShortcutExtensions46
	{
		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.Run(new FloatTweener { duration = duration, from = () => target.alpha, end = endValue, setter = v => target.alpha = v });
		}
	}

	public static class TweenExtensions
	{
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t == null || t.killed) return;
			if (complete) t.Apply(1f);
			t.killed = true;
		}
	}

	public static class TweenSettingsExtensions
	{
		/// <summary>
		/// The ease argument is ignored, so every tween here runs linearly, unlike DOTween, which
		/// shapes the progress with the chosen ease.
		/// </summary>
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { return t; }
	}
}
