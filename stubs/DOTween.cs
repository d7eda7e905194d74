// Stand-in for DOTween: a small working replacement for the tweens that the game calls. Each tween
// takes its start value on its first frame, then really moves its value over the given time.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static void Init()
        {
        }

        public static void DOFade(this Text target, float endValue, float duration)
        {
            Host.Run(Tween(() => target.color.a, value => target.color.a = value, endValue, duration));
        }

        public static void DOScale(this Transform target, float endValue, float duration)
        {
            Host.Run(Tween(() => target.localScale.x, value => target.localScale = new Vector3(value, value, value), endValue, duration));
        }

        static IEnumerator Tween(Func<float> get, Action<float> set, float endValue, float duration)
        {
            yield return null;
            float startValue = get();
            for (float time = Time.deltaTime; ; time += Time.deltaTime)
            {
                set(startValue + (endValue - startValue) * Math.Min(1, time / duration));
                if (time >= duration)
                {
                    yield break;
                }
                yield return null;
            }
        }
    }
}
