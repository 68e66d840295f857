// Stand-in for the Unity engine (not Unity): the built-in components that the game's scripts call.
// Bodies move plainly each frame (no collision detection: the host passes collisions on);
// animators, sounds, particles and sprites only keep what was asked of them.
using System;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezePosition = 3,
        FreezeRotation = 4,
        FreezeAll = 7,
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float mass = 1f;
        public RigidbodyConstraints2D constraints;

        public void AddForce(Vector2 force) => velocity = velocity + force * (Time.deltaTime / mass);

        internal void Step(float dt)
        {
            velocity.y -= 9.81f * gravityScale * dt;
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) velocity.x = 0f;
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) velocity.y = 0f;
            transform.position = transform.position + (Vector3)(velocity * dt);
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>The last state asked for (stand-in only).</summary>
        public string state;

        public void Play(string stateName) => state = stateName;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;
        /// <summary>The last clip played and how many plays so far (stand-in only).</summary>
        public AudioClip lastPlayed;
        public int plays;

        public void Play() => Played(clip);

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => Played(clip);

        void Played(AudioClip played)
        {
            lastPlayed = played;
            plays++;
        }
    }

    public class ParticleSystem : Component
    {
        internal bool emitting = true;

        public EmissionModule emission => new EmissionModule { system = this };

        public struct EmissionModule
        {
            internal ParticleSystem system;

            public bool enabled { get => system.emitting; set => system.emitting = value; }
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f);
        public bool flipY;
    }

    public class Camera : Behaviour { }

    public class Collider2D : Behaviour { }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collision2D(Collider2D other) { collider = other; }

        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }
}
