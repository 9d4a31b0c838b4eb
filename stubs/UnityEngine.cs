// Stands in for the Unity engine: only what the game and its host call. It draws nothing and simulates no physics.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine;

public static class Maths
{
	extension(ref Vector3 vector)
	{
		public float z { get => vector.Z; set => vector.Z = value; }
		public static Vector3 up => Vector3.UnitY;
	}

	extension(Quaternion)
	{
		public static Quaternion identity => Quaternion.Identity;
		public static Quaternion AngleAxis(float angle, Vector3 axis) => Quaternion.CreateFromAxisAngle(axis, angle * MathF.PI / 180);
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
	}
}

public class Object
{
	public static List<GameObject> live = [];

	/// <summary>
	/// Runs no Awake on the cloned scripts, unlike Unity.
	/// </summary>
	public static Object Instantiate(Component original, Vector3 position, Quaternion rotation)
	{
		var clone = new GameObject(original.gameObject.name);
		clone.components = original.gameObject.components.ConvertAll(component => (Component)component.MemberwiseClone());
		clone.components.ForEach(component => component.gameObject = clone);
		clone.transform.position = position;
		clone.transform.rotation = rotation;
		live.Add(clone);
		return clone.components.Find(component => component.GetType() == original.GetType());
	}

	/// <summary>
	/// Removes the object at once, while Unity waits until the current frame's updates have ended.
	/// </summary>
	public static void Destroy(GameObject gameObject) => live.Remove(gameObject);
}

public class GameObject : Object
{
	public string name;
	public List<Component> components = [];
	public GameObject(string name) { this.name = name; AddComponent<Transform>(); }
	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Collision { }

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation = Quaternion.Identity;
	public Vector3 up => rotation * Vector3.UnitY;
	public void Translate(Vector3 translation) => position += rotation * translation;
	public void Rotate(float x, float y, float z) => rotation *= Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
}

public class Rigidbody : Component
{
	public float mass;
	public Vector3 force;
	public void AddForce(Vector3 added) => force += added;
}

public static class Input
{
	public static string button;
	public static float axis;
	/// <summary>
	/// True on every frame whose line names the button, not only on the frame it is first pressed
	/// as in Unity.
	/// </summary>
	public static bool GetButtonDown(string name) => name == button;
	public static float GetAxisRaw(string name) => name == button ? axis : 0;
}

public static class Time { public static float timeSinceLevelLoad; }

public static class Random
{
	static System.Random random;
	public static int seed { set => random = new System.Random(value); }
	public static float value => random.NextSingle();
}
