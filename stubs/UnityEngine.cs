// Stand-in for the Unity engine (not rebuilt): the members the scripts call, and the host's frame call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		internal static HashSet<Object> kept = new();

		/// <summary>
		/// Removal happens at once here, whereas Unity destroys the object after the current
		/// frame's update.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is MonoBehaviour component) component.gameObject.components.Remove(component);
			else GameObject.scene.Remove((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) => kept.Add(target);
	}

	public class GameObject : Object {

		public static List<GameObject> scene = new();
		public List<MonoBehaviour> components = new();
		public Transform transform = new();

		/// <summary>
		/// The name is dropped here, whereas Unity stores it as the object's name.
		/// </summary>
		public GameObject(string name) => scene.Add(this);

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			component.Call("Awake");
			return component;
		}
	}

	public class MonoBehaviour : Object {

		public GameObject gameObject;
		internal bool started;
		internal List<(float time, string name)> invokes = new();

		public Transform transform => gameObject.transform;

		public static void print(object message) => Console.WriteLine(message);

		public void Invoke(string methodName, float time) => invokes.Add((PlayerLoop.time + time, methodName));

		public void CancelInvoke() => invokes.Clear();

		// A name that is not there calls nothing.
		internal void Call(string name) =>
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public static class PlayerLoop {

		internal static float time;

		public static void RunFrame(float deltaTime) {
			foreach (MonoBehaviour component in Live().Where(c => !c.started)) {
				component.started = true;
				component.Call("Start");
			}
			Live().ForEach(c => c.Call("Update"));
			time += deltaTime;
			foreach (MonoBehaviour component in Live()) {
				var due = component.invokes.FindAll(i => i.time <= time);
				component.invokes.RemoveAll(i => i.time <= time);
				due.ForEach(i => component.Call(i.name));
			}
		}

		private static List<MonoBehaviour> Live() => GameObject.scene.SelectMany(o => o.components).ToList();
	}

	public class Transform {

		public Vector3 position, localScale = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition { get => position; set => position = value; }
	}

	public record struct Vector3(float x, float y, float z);

	public class Camera {

		public static Camera main;
		public float orthographicSize, aspect;
	}

	public static class Debug {

		public static void LogWarning(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.SceneManagement {

	/// <summary>
	/// Objects unload at once here, whereas Unity finishes LoadScene in the next frame.
	/// </summary>
	public static class SceneManager {

		// Unloads every game object that DontDestroyOnLoad did not keep.
		public static void LoadScene(string sceneName) => GameObject.scene.RemoveAll(o => !Object.kept.Contains(o));
	}
}
