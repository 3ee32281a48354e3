// A stand-in for the Unity engine, not the engine itself: the built-in components that the game's
// scripts get. Nothing is drawn and no sound is heard; each keeps the state that the scripts set.
using System;
using System.Collections.Generic;

namespace UnityEngine {

    // Keeps its parameters; no animation is played.
    public class Animator : Behaviour {
        public float speed = 1f;
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) ? (int)v : 0;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
    }

    // A blank placeholder: the game's sound files are not here.
    public class AudioClip : Object {
        public float length = 1f;
    }

    public class AudioSource : Behaviour {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        float remaining;

        public void Play() {
            isPlaying = clip != null;
            remaining = clip != null ? clip.length : 0;
        }

        public void PlayOneShot(AudioClip oneShot, float volumeScale) {
            isPlaying = true;
            remaining = Math.Max(remaining, oneShot.length);
        }

        public void Stop() => isPlaying = false;

        // A source that is not looping stops after its clip's length.
        internal override void Tick(float dt) {
            remaining -= dt;
            if (!loop && remaining <= 0) {
                isPlaying = false;
            }
        }
    }

    public class Sprite : Object {
    }

    public class SpriteRenderer : Behaviour {
        public Color color = Color.white;
    }

    public class Camera : Behaviour {
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
    }

    public class Collider2D : Behaviour {
    }

    public class BoxCollider2D : Collider2D {
    }

    public class Animation : Behaviour {
    }
}

namespace UnityEngine.UI {

    public class Image : Behaviour {
        public Sprite sprite;
        public Color color = Color.white;
        float fadeFrom, fadeTo, fadeTime, fadeDone = -1;

        // color.a moves evenly toward alpha, kept within 0..1, over duration seconds.
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
            fadeFrom = color.a;
            fadeTo = alpha;
            fadeTime = duration;
            fadeDone = 0;
        }

        internal override void Tick(float dt) {
            if (fadeDone < 0) {
                return;
            }
            fadeDone += dt;
            float t = fadeTime > 0 ? Math.Min(1, fadeDone / fadeTime) : 1;
            color.a = Math.Clamp(fadeFrom + (fadeTo - fadeFrom) * t, 0, 1);
            if (t >= 1) {
                fadeDone = -1;
            }
        }
    }
}
