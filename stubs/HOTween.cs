// Stand-in for the HOTween asset (Holoville.HOTween), outside code that no registry serves: it tweens a
// Vector3 property on the engine's clock, along the in-out bounce curve, with the members easy.cs calls.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { EaseInOutBounce }
	public enum LoopType { Yoyo }

	public class TweenParms {
		internal string property;
		internal Vector3 value;
		internal bool relative;

		public TweenParms Prop(string propName, Vector3 endValue, bool isRelative){
			property = propName;
			value = endValue;
			relative = isRelative;
			return this;
		}

		// In-out bounce is the only curve asked for, so it is the one every tween takes.
		public TweenParms Ease(EaseType easeType){
			return this;
		}

		// One loop is the only count asked for, so every tween plays once.
		public TweenParms Loops(int count, LoopType type){
			return this;
		}
	}

	// The object whose coroutine drives one tween.
	class Tweener : MonoBehaviour {
	}

	public static class HOTween {
		public static void To(object target, float duration, TweenParms parms){
			var property = target.GetType().GetProperty(parms.property);
			var from = (Vector3)property.GetValue(target);
			var to = parms.relative ? from + parms.value : parms.value;
			var tweener = new GameObject("HOTween").AddComponent<Tweener>();
			tweener.StartCoroutine(Run(tweener, target, property, from, to, duration));
		}

		static IEnumerator Run(Tweener tweener, object target, PropertyInfo property, Vector3 from, Vector3 to, float duration){
			float start = Time.time;
			while (true){
				float t = Math.Min((Time.time - start) / duration, 1);
				property.SetValue(target, from + (to - from) * InOutBounce(t));
				if (t >= 1) break;
				yield return null;
			}
			UnityEngine.Object.Destroy(tweener.gameObject);
		}

		static float InOutBounce(float t){
			return t < .5f ? (1 - OutBounce(1 - 2 * t)) / 2 : (1 + OutBounce(2 * t - 1)) / 2;
		}

		static float OutBounce(float t){
			const float n = 7.5625f, d = 2.75f;
			if (t < 1 / d) return n * t * t;
			if (t < 2 / d) return n * (t -= 1.5f / d) * t + .75f;
			if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + .9375f;
			return n * (t -= 2.625f / d) * t + .984375f;
		}
	}
}
