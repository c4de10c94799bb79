// Stand-in for Unity's engine (UnityEngine): the built-in components that the scripts use. No
// rendering, no audio output and no physics simulation: they keep their state, and the host reports
// contacts and motion.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        public string playing { get; private set; }

        public void Play() => Play("default");

        public void Play(string animation)
        {
            playing = animation;
            Debug.Log(name + " plays animation " + animation);
        }
    }

    public class AudioSource : Behaviour
    {
        public float pitch { get; set; } = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log(name + " plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log(name + " stops");
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public Vector3 centerOfMass { get; set; }

        /// <summary>The sum of the forces added.</summary>
        public Vector3 force { get; private set; }

        public void AddForce(Vector3 force) => this.force += force;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque { get; set; }

        public float brakeTorque { get; set; }

        public float steerAngle { get; set; }

        public float radius { get; set; } = 0.5f;

        /// <summary>Set by the host with the wheel's motion.</summary>
        public float rpm { get; set; }

        /// <summary>Set by the host: what the wheel stands on, or null.</summary>
        public Collider ground { get; set; }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return ground != null;
        }
    }

    public class Collision
    {
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class Texture : Object
    {
        /// <summary>A blank placeholder that carries a name.</summary>
        public Texture(string name)
        {
            this.name = name;
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Texture mainTexture { get; set; }

        public Shader shader { get; set; }
    }
}
