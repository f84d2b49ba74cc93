// Stand-in for the engine's built-in components and assets. Bodies and joints hold their values
// (no physics runs); renderers and assets are blank placeholders; audio sources print what they play.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }
	public enum RigidbodyInterpolation { None, Interpolate }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public float maxAngularVelocity { get; set; } = 7f;
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public RigidbodyInterpolation interpolation { get; set; }
		/// <summary>A force changes the velocity as one physics step of 0.02 s would.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			// Here the velocity changes at once, by force times 0.02 over mass (or force over mass
			// for Impulse); in Unity a force reaches the velocity only when the next physics step
			// runs.
			if (!isKinematic) velocity = velocity + force * ((mode == ForceMode.Force ? Engine.FixedTime : 1f) / mass);
		}
		public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force)
		{
			if (!isKinematic) angularVelocity = angularVelocity + new Vector3(x, y, z) * ((mode == ForceMode.Force ? Engine.FixedTime : 1f) / mass);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public Vector2 centerOfMass { get; set; }
		public float angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public void AddForce(Vector2 force) { velocity = new Vector2(velocity.x + force.x * Engine.FixedTime / mass, velocity.y + force.y * Engine.FixedTime / mass); }
		public void AddTorque(float torque) { angularVelocity += torque * Engine.FixedTime / mass; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}
	public class BoxCollider : Collider { }
	public class PhysicMaterial : Object { public float bounciness { get; set; } }

	public class CharacterJoint : Component
	{
		public SoftJointLimit lowTwistLimit { get; set; }
		public SoftJointLimit highTwistLimit { get; set; }
	}

	public class HingeJoint2D : Behaviour
	{
		public bool useMotor { get; set; }
		public JointMotor2D motor { get; set; }
	}

	public class Collision
	{
		/// <summary>
		/// The one contact point is the other object's position, not a point on the touching
		/// surfaces as Unity reports.
		/// </summary>
		public Collision(GameObject other) { gameObject = other; contacts = new[] { new ContactPoint { point = other.transform.position } }; }
		public GameObject gameObject { get; }
		public ContactPoint[] contacts { get; }
	}

	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
		public Rigidbody2D rigidbody { get { return gameObject.GetComponent<Rigidbody2D>(); } }
	}

	public class Camera : Behaviour { public float orthographicSize { get; set; } = 5f; }
	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
	}

	public class AudioClip : Object { public float length { get; set; } = 1f; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy) Engine.Print("sound " + (clip == null ? "(none)" : clip.name));
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	/// <summary>
	/// Any name gives a new shader here, unlike Unity, which returns null for a shader it cannot
	/// find.
	/// </summary>
	public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
	public class Material : Object
	{
		public Material() { }
		public Material(Shader shader) { }
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material _material;
		public bool enabled { get; set; } = true;
		/// <summary>Each renderer gets its own material on first use, as the engine does.</summary>
		public Material material { get { return _material ?? (_material = new Material()); } set { _material = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}
}

namespace UnityEngine.UI
{
	/// <summary>Stand-in for the engine's UI text.</summary>
	public class Text : Behaviour { public string text { get; set; } = ""; }
}
