// Stand-in for Unity's AudioSource, Animator, Animation, AnimationClip and AnimationState: there is no sound and no
// animation data, so these keep their state and play nothing. Plain, written from the game's callers.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        [field: SerializeField] public AudioClip clip { get; set; }
        [field: SerializeField] public bool loop { get; set; }
        [field: SerializeField] public float volume { get; set; } = 1;
        [field: SerializeField] public float pitch { get; set; } = 1;
        [field: SerializeField] public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public sealed class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
    }

    public sealed class AnimationState
    {
        public float speed { get; set; } = 1;
    }

    /// <summary>No clips: Play starts nothing, so the animation is never playing.</summary>
    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
                return state;
            }
        }

        public AnimationClip clip { get; set; }

        public bool isPlaying => false;

        public bool Play() => false;
    }

    public sealed class AnimationClip : Object
    {
    }
}
