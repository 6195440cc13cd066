// Stand-in for DOTween (DG.Tweening): Tweener, a tween of a Vector3 value to an end value, with
// DOTween's default ease (OutQuad), and the hidden "[DOTween]" object whose Update runs the tweens
// on the frame loop. The start value is taken at the first step; a tween whose target is destroyed
// is killed without its callback, as DOTween's safe mode does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal TweenCallback onComplete;

        private readonly UnityEngine.Object _target;
        private readonly Func<Vector3> _getter;
        private readonly Action<Vector3> _setter;
        private readonly Vector3 _end;
        private readonly float _duration;
        private Vector3 _start;
        private float _elapsed = -1f;

        internal Tweener(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            _target = target;
            _getter = getter;
            _setter = setter;
            _end = endValue;
            _duration = duration;
            DOTweenComponent.Add(this);
        }

        internal bool TargetDestroyed
        {
            get { return _target == null; }
        }

        // Advances the tween; true when it has reached its end.
        internal bool Step(float deltaTime)
        {
            if (_elapsed < 0f)
            {
                _start = _getter();
                _elapsed = 0f;
            }
            _elapsed += deltaTime;
            float t = _duration > 0f ? Mathf.Clamp01(_elapsed / _duration) : 1f;
            _setter(_start + (_end - _start) * (t * (2f - t)));
            return t >= 1f;
        }
    }

    internal sealed class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent _instance;

        private readonly List<Tweener> _tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _instance = go.AddComponent<DOTweenComponent>();
            }
            _instance._tweens.Add(tween);
        }

        private void Update()
        {
            foreach (Tweener tween in _tweens.ToArray())
            {
                if (tween.TargetDestroyed)
                {
                    _tweens.Remove(tween);
                }
                else if (tween.Step(Time.deltaTime))
                {
                    _tweens.Remove(tween);
                    if (tween.onComplete != null)
                        tween.onComplete();
                }
            }
        }
    }
}
