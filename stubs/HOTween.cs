// Stand-in for HOTween, the tween plugin (not served by NuGet): tweens a Vector3 or rotation
// property of a target over time, advanced by the engine stand-in's frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween {
	public enum UpdateType { Update, TimeScaleIndependentUpdate }

	public enum EaseType { Linear, EaseInOutBack }

	public enum LoopType { Yoyo, YoyoInverse }

	public class TweenParms {
		internal string property;
		internal Vector3 endValue;
		internal UpdateType updateType;
		internal EaseType easeType;
		internal int loops = 1;

		public TweenParms Prop(string propertyName, Vector3 endValue) {
			property = propertyName;
			this.endValue = endValue;
			return this;
		}

		public TweenParms UpdateType(UpdateType updateType) {
			this.updateType = updateType;
			return this;
		}

		public TweenParms Ease(EaseType easeType) {
			this.easeType = easeType;
			return this;
		}

		// -1 repeats forever; both loop types go there and back.
		public TweenParms Loops(int loops, LoopType loopType) {
			this.loops = loops;
			return this;
		}
	}

	public class SequenceParms {
		/// <summary>
		/// Unlike HOTween, where these set the sequence's loop count and type, both arguments are
		/// ignored here.
		/// </summary>
		public SequenceParms Loops(int loops, LoopType loopType) {
			return this;
		}
	}

	// Nothing is ever appended to a sequence, so it has nothing to play.
	public class Sequence {
		public Sequence(SequenceParms parms) {
		}
	}

	public static class HOTween {
		internal static readonly List<Tweener> tweens = new List<Tweener>();

		public static void Init(bool permanentInstance, bool renameInstance, bool allowOverloading) {
		}

		/// <summary>
		/// HOTween's own To returns the Tweener it creates; this one returns nothing.
		/// </summary>
		public static void To(object target, float duration, TweenParms parms) {
			tweens.Add(new Tweener(target, duration, parms));
		}

		public static void Kill(object target) {
			tweens.RemoveAll(t => t.target == target);
		}

		internal static void Step(float scaledStep, float unscaledStep) {
			foreach (Tweener t in tweens.ToArray()) {
				bool gone = t.target is UnityEngine.Object && !(UnityEngine.Object)t.target;
				if (gone || !t.Step(t.parms.updateType == UpdateType.TimeScaleIndependentUpdate ? unscaledStep : scaledStep))
					tweens.Remove(t);
			}
		}
	}
}

namespace Holoville.HOTween.Core {
	public class Tweener {
		internal readonly object target;
		internal readonly TweenParms parms;
		readonly PropertyInfo property;
		readonly Vector3 from;
		readonly float duration;
		float elapsed;
		int loopsDone;

		internal Tweener(object target, float duration, TweenParms parms) {
			this.target = target;
			this.duration = duration;
			this.parms = parms;
			property = target.GetType().GetProperty(parms.property);
			object start = property.GetValue(target);
			from = start is Quaternion ? ((Quaternion)start).eulerAngles : (Vector3)start;
		}

		// False once the last loop is done.
		internal bool Step(float step) {
			elapsed += step;
			bool last = elapsed >= duration && parms.loops >= 0 && loopsDone + 1 >= parms.loops;
			float t = Math.Min(elapsed / duration, 1);
			if (loopsDone % 2 == 1)
				t = 1 - t;
			if (parms.easeType == EaseType.EaseInOutBack)
				t = InOutBack(t);
			Vector3 value = from + (parms.endValue - from) * t;
			property.SetValue(target, property.PropertyType == typeof(Quaternion) ? (object)Quaternion.Euler(value) : value);
			if (elapsed >= duration) {
				elapsed -= duration;
				loopsDone++;
			}
			return !last;
		}

		static float InOutBack(float t) {
			const float s = 1.70158f * 1.525f;
			t *= 2;
			if (t < 1)
				return t * t * ((s + 1) * t - s) / 2;
			t -= 2;
			return (t * t * ((s + 1) * t + s) + 2) / 2;
		}
	}
}
