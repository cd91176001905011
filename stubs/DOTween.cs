// Replacement for DOTween (DG.Tweening): the tweens that the scene scripts start, stepped on the
// engine stand-in's frames with delays, easing curves, loops, start and end callbacks and pausing.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback ();

	public enum Ease
	{
		OutQuad,
		Linear,
		OutBounce,
		OutElastic,
		InElastic,
		InOutBack
	}

	public enum LoopType
	{
		Restart,
		Incremental
	}

	public enum RotateMode
	{
		Fast
	}

	public static class DOTween
	{
		internal static List<Tween> tweens = new List<Tween> ();

		/// <summary>
		/// This does nothing here, whereas DOTween sets up its engine.
		/// </summary>
		public static void Init ()
		{
		}

		// Whether a tween, playing or paused, is still under way on the target.
		public static bool IsTweening (object targetOrId)
		{
			return tweens.Exists (tween => ReferenceEquals (tween.target, targetOrId) && !tween.killed);
		}

		internal static void Update (float deltaTime)
		{
			foreach (Tween tween in tweens.ToArray ())
				tween.Step (deltaTime);
			tweens.RemoveAll (tween => tween.killed);
		}
	}

	// A tween reads its start value when its delay is over, then sets start + change (eased progress)
	// each frame; an incremental loop starts where the one before ended.
	public class Tween
	{
		internal Component target;

		internal bool killed, paused;

		bool started;

		float duration, delay, elapsed;

		Ease ease;

		int loops = 1;

		LoopType loopType;

		TweenCallback onStart, onComplete;

		Func<Vector3> get;

		Action<Vector3> set;

		Func<Vector3, float, Vector3> change;

		Vector3 from;

		internal Tween (Component target, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, float, Vector3> change)
		{
			this.target = target;
			this.duration = duration;
			this.get = get;
			this.set = set;
			this.change = change;
			DOTween.tweens.Add (this);
		}

		public Tween SetDelay (float delay)
		{
			this.delay = delay;
			return this;
		}

		public Tween SetEase (Ease ease)
		{
			this.ease = ease;
			return this;
		}

		/// <summary>
		/// A count of -1 ends the tween on its first step here, whereas DOTween loops forever.
		/// </summary>
		public Tween SetLoops (int loops, LoopType loopType)
		{
			this.loops = loops;
			this.loopType = loopType;
			return this;
		}

		public Tween OnStart (TweenCallback action)
		{
			onStart = action;
			return this;
		}

		public Tween OnComplete (TweenCallback action)
		{
			onComplete = action;
			return this;
		}

		// A tween stops with its target.
		internal void Step (float deltaTime)
		{
			if (target == null)
				killed = true;
			if (killed || paused)
				return;
			elapsed += deltaTime;
			if (elapsed < delay - 1e-4f)
				return;
			if (!started)
			{
				started = true;
				from = get ();
				if (onStart != null)
					Player.Safely (() => onStart ());
			}
			float progress = duration > 0 ? (elapsed - delay) / duration + 1e-4f : loops;
			int loop = Math.Min ((int)progress, loops - 1);
			Vector3 start = loopType == LoopType.Incremental ? from + change (from, 1) * loop : from;
			set (start + change (from, progress >= loops ? 1 : Evaluate (progress - loop)));
			if (progress >= loops)
			{
				killed = true;
				if (onComplete != null)
					Player.Safely (() => onComplete ());
			}
		}

		float Evaluate (float t)
		{
			const float back = 1.70158f * 1.525f, elastic = 2 * MathF.PI / 3;
			switch (ease)
			{
			case Ease.Linear:
				return t;
			case Ease.OutBounce:
				return Bounce (t);
			case Ease.OutElastic:
				return MathF.Pow (2, -10 * t) * MathF.Sin ((t * 10 - 0.75f) * elastic) + 1;
			case Ease.InElastic:
				return t <= 0 ? 0 : -MathF.Pow (2, 10 * t - 10) * MathF.Sin ((t * 10 - 10.75f) * elastic);
			case Ease.InOutBack:
				return t < 0.5f ? 2 * t * 2 * t * ((back + 1) * 2 * t - back) / 2 : ((2 * t - 2) * (2 * t - 2) * ((back + 1) * (2 * t - 2) + back) + 2) / 2;
			default:
				return t * (2 - t);
			}
		}

		static float Bounce (float t)
		{
			const float n = 7.5625f, d = 2.75f;
			if (t < 1 / d)
				return n * t * t;
			if (t < 2 / d)
				return n * (t -= 1.5f / d) * t + 0.75f;
			if (t < 2.5f / d)
				return n * (t -= 2.25f / d) * t + 0.9375f;
			return n * (t -= 2.625f / d) * t + 0.984375f;
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// In this stub the snapping argument of every tween is ignored; DOTween rounds the values
		/// to whole numbers.
		/// </summary>
		public static Tween DOMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Axis (target, -1, endValue, duration, () => target.position, v => target.position = v);
		}

		public static Tween DOMoveX (this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Axis (target, 0, new Vector3 (endValue, 0, 0), duration, () => target.position, v => target.position = v);
		}

		public static Tween DOMoveY (this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Axis (target, 1, new Vector3 (0, endValue, 0), duration, () => target.position, v => target.position = v);
		}

		public static Tween DOLocalMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Axis (target, -1, endValue, duration, () => target.localPosition, v => target.localPosition = v);
		}

		public static Tween DOLocalMoveX (this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Axis (target, 0, new Vector3 (endValue, 0, 0), duration, () => target.localPosition, v => target.localPosition = v);
		}

		public static Tween DOLocalMoveY (this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Axis (target, 1, new Vector3 (0, endValue, 0), duration, () => target.localPosition, v => target.localPosition = v);
		}

		public static Tween DOScale (this Transform target, Vector3 endValue, float duration)
		{
			return Axis (target, -1, endValue, duration, () => target.localScale, v => target.localScale = v);
		}

		public static Tween DOScaleX (this Transform target, float endValue, float duration)
		{
			return Axis (target, 0, new Vector3 (endValue, 0, 0), duration, () => target.localScale, v => target.localScale = v);
		}

		// Turns the short way round to the angles.
		public static Tween DORotate (this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return new Tween (target, duration, () => target.eulerAngles, v => target.eulerAngles = v, (from, p) => new Vector3 (Turn (endValue.x - from.x), Turn (endValue.y - from.y), Turn (endValue.z - from.z)) * p);
		}

		public static Tween DOJump (this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return new Tween (target, duration, () => target.position, v => target.position = v, (from, p) => (endValue - from) * p + Hop (jumpPower, numJumps, p));
		}

		public static Tween DOLocalJump (this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return new Tween (target, duration, () => target.localPosition, v => target.localPosition = v, (from, p) => (endValue - from) * p + Hop (jumpPower, numJumps, p));
		}

		// Swings about the start by the punch, dying away, and ends where it began.
		public static Tween DOPunchRotation (this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
		{
			// The elasticity argument is ignored here, unlike in DOTween.
			return new Tween (target, duration, () => target.eulerAngles, v => target.eulerAngles = v, (from, p) => punch * ((1 - p) * MathF.Sin (p * MathF.PI * Math.Max (vibrato, 1))));
		}

		public static Tween DOFade (this SpriteRenderer target, float endValue, float duration)
		{
			return Axis (target, 0, new Vector3 (endValue, 0, 0), duration, () => new Vector3 (target.color.a, 0, 0), v => target.color.a = v.x);
		}

		public static Tween DOFade (this tk2dSprite target, float endValue, float duration)
		{
			return Axis (target, 0, new Vector3 (endValue, 0, 0), duration, () => new Vector3 (target.color.a, 0, 0), v => target.color.a = v.x);
		}

		public static void DOPause (this Transform target)
		{
			foreach (Tween tween in DOTween.tweens)
				if (tween.target == target)
					tween.paused = true;
		}

		public static void DOPlayForward (this Transform target)
		{
			foreach (Tween tween in DOTween.tweens)
				if (tween.target == target)
					tween.paused = false;
		}

		// Tweens one axis (0 x, 1 y) or all (-1) of a vector, leaving the others to other tweens.
		static Tween Axis (Component target, int axis, Vector3 endValue, float duration, Func<Vector3> get, Action<Vector3> set)
		{
			return new Tween (target, duration, get, v => set (Mix (get (), v, axis)), (from, p) => (Mix (from, endValue, axis) - from) * p);
		}

		static Vector3 Mix (Vector3 current, Vector3 value, int axis)
		{
			return axis < 0 ? value : axis == 0 ? new Vector3 (value.x, current.y, current.z) : new Vector3 (current.x, value.y, current.z);
		}

		static float Turn (float angle)
		{
			return ((angle % 360) + 540) % 360 - 180;
		}

		static Vector3 Hop (float power, int jumps, float p)
		{
			float part = p * jumps % 1;
			return new Vector3 (0, power * 4 * part * (1 - part), 0);
		}
	}
}
