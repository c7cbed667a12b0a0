// Stand-in for the Unity engine: the player loop behind the scripts. Only the player (example/)
// and the tests use this class: it registers the scene builders, loads scenes, steps frames and
// calls the scripts' messages, Invoke and coroutines as Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs scenes the way Unity's player loop would: Load builds a registered scene and wakes its
	/// root objects, and each Step advances the clock, starts new scripts, sends Update, runs due
	/// Invokes and coroutines, sends LateUpdate and OnGUI, moves bodies, audio and animations, and
	/// ends the frame with delayed destroys and scene loads.
	/// </summary>
	internal static class Engine
	{
		internal class Invocation { public string method; public float due, repeat; }
		internal class Routine { public IEnumerator body; public int frame; public float until; }
		class Scene { public string name; public Action build; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static int frame;
		internal static List<string> errors = new List<string>();
		internal static event Action<string> sceneLoaded;

		static List<Scene> scenes = new List<Scene>();
		static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static List<AsyncOperation> loads = new List<AsyncOperation>();
		static int pendingLoad = -1;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static int loadedLevel = -1;
		internal static string loadedLevelName = "";

		/// <summary>The player's: registers the code that builds scene number index.</summary>
		internal static void RegisterScene(int index, string name, Action build)
		{
			while (scenes.Count <= index) scenes.Add(null);
			scenes[index] = new Scene { name = name, build = build };
		}

		internal static int SceneIndex(string name)
		{
			int i = scenes.FindIndex(s => s != null && s.name == name);
			if (i < 0) Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			return i;
		}

		internal static void RequestLoad(int index) { if (index >= 0 && index < scenes.Count && scenes[index] != null) pendingLoad = index; }

		internal static AsyncOperation RequestLoadAsync(int index)
		{
			AsyncOperation op = new AsyncOperation { level = index };
			loads.Add(op);
			return op;
		}

		/// <summary>The player's: unloads the scene and builds scene index, as Unity's LoadLevel does.</summary>
		internal static void Load(int index)
		{
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keep).ToArray())
				DestroyNow(go);
			loadedLevel = index;
			loadedLevelName = scenes[index].name;
			int first = objects.Count;
			building = true;
			try { scenes[index].build(); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(first).Where(g => g.transform.parent == null).ToArray())
				if (go.activeInHierarchy) Activate(go);
			if (sceneLoaded != null) sceneLoaded(loadedLevelName);
		}

		/// <summary>The player's: forgets every object, scene state, setting and clock, for a fresh run.</summary>
		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear(); doomed.Clear(); loads.Clear(); errors.Clear();
			pendingLoad = loadedLevel = -1;
			frame = 0;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
		}

		/// <summary>The player's: runs one frame of dt seconds of real time.</summary>
		internal static void Step(float dt)
		{
			frame++;
			Time.Advance(dt);
			MonoBehaviour[] all = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour mb in all)
				if (!mb.destroyed && !mb.started && mb.isActiveAndEnabled)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			// No FixedUpdate message is ever sent, unlike Unity, which calls it at fixed physics
			// steps; OnGUI is also sent once a frame here, where Unity may send it several times.
			Each(all, "Update");
			foreach (MonoBehaviour mb in all)
				if (!mb.destroyed) RunInvokes(mb);
			foreach (MonoBehaviour mb in all)
				foreach (Routine r in mb.routines.ToArray())
					if (!mb.destroyed && mb.routines.Contains(r) && frame >= r.frame && Time.time >= r.until)
						Resume(mb, r);
			Each(all, "LateUpdate");
			Each(all, "OnGUI");
			foreach (Component c in objects.SelectMany(g => g.components).ToArray())
			{
				// Bodies move once a frame by that frame's deltaTime, not in Unity's fixed physics
				// steps.
				if (c is Rigidbody && c.gameObject.activeInHierarchy) ((Rigidbody)c).Move(Time.deltaTime);
				if (c is AudioSource) ((AudioSource)c).Advance(Time.deltaTime);
				if (c is Animation) ((Animation)c).Advance(Time.deltaTime);
			}
			EndOfFrame();
		}

		/// <summary>The player's: runs frames of 0.02 s for the given seconds of real time.</summary>
		internal static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.001f; t += 0.02f) Step(0.02f);
		}

		static void EndOfFrame()
		{
			foreach (var d in doomed.ToArray())
				if (Time.time >= d.Value)
				{
					doomed.Remove(d);
					if (d.Key) DestroyNow(d.Key);
				}
			foreach (AsyncOperation op in loads.ToArray())
			{
				op.progress = Math.Min(0.9f, op.progress + 0.3f);
				if (op.progress >= 0.9f && pendingLoad < 0)
				{
					loads.Remove(op);
					Load(op.level);
					op.progress = 1f;
					op.isDone = true;
				}
			}
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
			Input.EndFrame();
		}

		static void Each(MonoBehaviour[] all, string message)
		{
			foreach (MonoBehaviour mb in all)
				if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Call(mb, message);
		}

		static void RunInvokes(MonoBehaviour mb)
		{
			foreach (Invocation i in mb.invokes.ToArray())
			{
				if (mb.destroyed || !mb.invokes.Contains(i) || Time.time < i.due) continue;
				if (i.repeat > 0) i.due += i.repeat;
				else mb.invokes.Remove(i);
				if (!Call(mb, i.method))
					Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + i.method + " couldn't be called.");
			}
		}

		internal static void Resume(MonoBehaviour mb, Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(e, mb); more = false; }
			if (!more) { mb.routines.Remove(r); return; }
			object y = r.body.Current;
			r.frame = frame + 1;
			r.until = float.MinValue;
			// Any other yielded value, an AsyncOperation included, resumes the routine on the next
			// frame, unlike Unity, which waits for the load to finish.
			if (y is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)y).seconds;
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			methods[key] = m;
			return m;
		}

		/// <summary>Calls a script's message by name, with value as its one argument if it takes one.</summary>
		internal static bool Call(Component c, string name, object value = null)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			try { m.Invoke(c, ps.Length == 0 ? null : new object[] { value }); }
			catch (TargetInvocationException e) { Report(e.InnerException, c); }
			catch (ArgumentException e) { Report(e, c); }
			return true;
		}

		static void Report(Exception e, Component c)
		{
			errors.Add(e.ToString());
			Debug.LogError(e.GetType().Name + ": " + e.Message + " (on " + c.name + ")\n" + e.StackTrace);
		}

		internal static void Activate(GameObject go)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				Wake(mb);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy) Activate(child.gameObject);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && !mb.on && mb.gameObject.activeInHierarchy)
			{
				mb.on = true;
				Call(mb, "OnEnable");
			}
		}

		internal static void Sleep(MonoBehaviour mb)
		{
			mb.routines.Clear();
			if (!mb.on) return;
			mb.on = false;
			Call(mb, "OnDisable");
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				Sleep(mb);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Deactivate(child.gameObject);
		}

		internal static void DestroyLater(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (ReferenceEquals(go, null))
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour) Sleep((MonoBehaviour)c);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.activeInHierarchy) Deactivate(go);
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			go.transform.SetParent(null, true);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>The player's: makes a built object a prefab, an asset outside every scene.</summary>
		internal static GameObject Asset(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Asset(child.gameObject);
			return go;
		}

		/// <summary>The player's: any object by name, active or not.</summary>
		internal static GameObject FindAny(string name)
		{
			return GameObject.Find(name) ?? objects.FirstOrDefault(g => g.name == name);
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int level;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
