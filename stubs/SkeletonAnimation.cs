// Stand-in for Spine's Unity runtime (Spine.Unity.SkeletonAnimation): tracks the animation playing
// on track 0, with one fixed length for every animation, and the skeleton's flip.
namespace Spine.Unity
{
    using UnityEngine;

    public class SkeletonAnimation : MonoBehaviour
    {
        const float Length = 1;
        public bool FlipX;
        string current = "", queued;
        bool loop = true, queuedLoop;
        float end;

        public string AnimationName
        {
            get => current;
            set => SetAnimation(0, value, true);
        }

        // The animation state and the skeleton are this object in the stand-in.
        public SkeletonAnimation state => this;
        public SkeletonAnimation skeleton => this;

        public void SetAnimation(int track, string animation, bool loop)
        {
            current = animation;
            this.loop = loop;
            queued = null;
            end = Time.time + Length;
            Engine.Log($"{name} animation {animation}");
        }

        public void AddAnimation(int track, string animation, bool loop, float delay)
        {
            queued = animation;
            queuedLoop = loop;
        }

        void Update()
        {
            if (queued != null && !loop && Time.time >= end) SetAnimation(0, queued, queuedLoop);
        }
    }
}
