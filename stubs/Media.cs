// Stand-in for Unity's AudioSource (no sound device: it only keeps whether it plays), Animator
// (keeps its bool parameters), ParticleSystem (a burst when first active, particles moving by their
// velocity) and Sprite.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> _bools = new Dictionary<string, bool>();

        internal override void AfterCopy() { _bools = new Dictionary<string, bool>(_bools); }

        public void SetBool(string name, bool value) { _bools[name] = value; }

        public bool GetBool(string name) { return _bools.TryGetValue(name, out var value) && value; }
    }

    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position;
            public Vector3 velocity;
            public Color32 startColor;
        }

        // Set by the scene: how many particles it emits when its object first becomes active.
        public int burst;
        bool _emitted;
        List<Particle> _particles = new List<Particle>();

        internal override void AfterCopy() { _particles = new List<Particle>(_particles); }

        internal override void OnActivated()
        {
            if (_emitted)
                return;
            _emitted = true;
            for (int i = 0; i < burst; i++)
                _particles.Add(new Particle { position = transform.position, startColor = Color.white });
        }

        internal void Move(float deltaTime)
        {
            for (int i = 0; i < _particles.Count; i++)
            {
                var p = _particles[i];
                p.position = p.position + p.velocity * deltaTime;
                _particles[i] = p;
            }
        }

        public int particleCount { get { return _particles.Count; } }

        public int GetParticles(Particle[] particles)
        {
            int count = System.Math.Min(particles.Length, _particles.Count);
            _particles.CopyTo(0, particles, 0, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size) { _particles = particles.Take(size).ToList(); }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }
}
