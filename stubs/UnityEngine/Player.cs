// Stand-in for the Unity engine's player (UnityEngine namespace): the scene, the message calls,
// coroutines, the frame loop, level loading, time, input, screen, application and PlayerPrefs.
// A host program (the example) builds scenes in code and drives the frames through Player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float Step = 0.02f;

		static List<GameObject> s_scene = new List<GameObject>();
		static List<Object> s_destroyQueue = new List<Object>();
		static List<Coroutine> s_coroutines = new List<Coroutine>();
		static Dictionary<string, Action> s_levels = new Dictionary<string, Action>();
		static List<string> s_levelOrder = new List<string>();
		static Dictionary<string, int> s_levelFrames = new Dictionary<string, int>();
		static string s_pendingLevel;
		static Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

		/// <summary>Exceptions thrown by scripts; the player logs them and goes on, as the engine does.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		/// <summary>What the rendering calls of the last frame asked for, one line each.</summary>
		public static readonly List<string> renderLog = new List<string>();
		public static bool quitRequested { get; internal set; }

		// ---- scene ----

		internal static void AddToScene(GameObject go)
		{
			go.m_inScene = true;
			s_scene.Add(go);
		}

		internal static List<GameObject> SceneObjects()
		{
			return s_scene.FindAll(go => !go.m_destroyed);
		}

		/// <summary>Takes an object out of the scene, so it serves as a template (prefab) for Instantiate.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			foreach (Transform t in go.transform.GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.m_inScene = false;
				s_scene.Remove(t.gameObject);
			}
			go.m_activeSelf = true;
			return go;
		}

		static bool IsLive(GameObject go)
		{
			return go.m_inScene && !go.m_destroyed && go.activeInHierarchy;
		}

		/// <summary>
		/// Brings the behaviours of an object and its children in line with their state: Awake and
		/// OnEnable when they become live and enabled, OnDisable when they stop being so.
		/// </summary>
		internal static void Refresh(GameObject root)
		{
			foreach (Transform t in root.transform.GetComponentsInChildren<Transform>(true))
			{
				GameObject go = t.gameObject;
				bool live = IsLive(go);
				foreach (Component c in go.m_components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null || b.m_destroyed) continue;
					if (live && !b.m_awoken)
					{
						b.m_awoken = true;
						Invoke(b, "Awake");
					}
					// Awake may have deactivated or destroyed the object, so liveness is asked again.
					bool shouldEnable = b.enabled && b.m_awoken && IsLive(go) && !b.m_destroyed;
					if (shouldEnable && !b.m_enableSent)
					{
						b.m_enableSent = true;
						Invoke(b, "OnEnable");
					}
					else if (!shouldEnable && b.m_enableSent)
					{
						b.m_enableSent = false;
						Invoke(b, "OnDisable");
					}
				}
			}
		}

		// ---- messages ----

		static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			string key = type.FullName + ":" + name + ":" + argCount;
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == argCount)
					{
						found = m;
						break;
					}
				}
				if (found != null) break;
			}
			s_methods[key] = found;
			return found;
		}

		/// <summary>Calls a message on a behaviour if it has one; a coroutine message is started.</summary>
		internal static bool Invoke(Component c, string name, params object[] args)
		{
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = FindMethod(c.GetType(), name, args.Length);
			if (m == null) return false;
			if (args.Length == 1 && args[0] != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0]))
				return false;
			try
			{
				object result = m.Invoke(c, args);
				IEnumerator routine = result as IEnumerator;
				if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
			return true;
		}

		internal static void LogException(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e);
		}

		internal static bool SendToObject(GameObject go, string name, object value)
		{
			bool received = false;
			foreach (Component c in go.m_components.ToArray())
				received |= value == null ? Invoke(c, name) || Invoke(c, name, new object[] { null }) : Invoke(c, name, value);
			return received;
		}

		static void Broadcast(string name, params object[] args)
		{
			foreach (GameObject go in SceneObjects())
			{
				if (!IsLive(go)) continue;
				foreach (Component c in go.m_components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b != null && b.enabled && !b.m_destroyed && IsLive(go))
						Invoke(b, name, args);
				}
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.m_owner = owner;
			co.m_routines.Push(routine);
			s_coroutines.Add(co);
			StepCoroutine(co);
			return co;
		}

		static void StepCoroutine(Coroutine co)
		{
			if (co.m_done) return;
			if (co.m_owner.m_destroyed || !IsLive(co.m_owner.gameObject))
			{
				co.m_done = true;
				return;
			}
			if (co.m_waitFor is WaitForSeconds && Time.time < co.m_waitUntil) return;
			Coroutine inner = co.m_waitFor as Coroutine;
			if (inner != null && !inner.m_done) return;
			co.m_lastFrame = Time.frameCount;
			try
			{
				while (true)
				{
					IEnumerator routine = co.m_routines.Peek();
					if (!routine.MoveNext())
					{
						co.m_routines.Pop();
						if (co.m_routines.Count == 0)
						{
							co.m_done = true;
							return;
						}
						continue;
					}
					object current = routine.Current;
					if (current is IEnumerator)
					{
						co.m_routines.Push((IEnumerator)current);
						continue;
					}
					co.m_waitFor = current;
					if (current is WaitForSeconds)
						co.m_waitUntil = Time.time + ((WaitForSeconds)current).m_seconds;
					inner = current as Coroutine;
					if (inner != null && inner.m_done) continue;
					return;
				}
			}
			catch (Exception e)
			{
				co.m_done = true;
				LogException(e);
			}
		}

		// ---- objects ----

		internal static void QueueDestroy(Object obj)
		{
			if (obj) s_destroyQueue.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform.GetComponentsInChildren<Transform>(true))
				{
					GameObject cgo = child.gameObject;
					foreach (Component c in cgo.m_components.ToArray())
					{
						Behaviour b = c as Behaviour;
						if (b != null && b.m_enableSent)
						{
							b.m_enableSent = false;
							Invoke(b, "OnDisable");
						}
					}
				}
				foreach (Transform child in go.transform.GetComponentsInChildren<Transform>(true))
				{
					foreach (Component c in child.gameObject.m_components.ToArray())
					{
						Behaviour b = c as Behaviour;
						if (b != null && b.m_awoken) Invoke(b, "OnDestroy");
						c.m_destroyed = true;
					}
					child.gameObject.m_destroyed = true;
					s_scene.Remove(child.gameObject);
				}
				if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
			}
			else if (comp != null)
			{
				Behaviour b = comp as Behaviour;
				if (b != null && b.m_enableSent)
				{
					b.m_enableSent = false;
					Invoke(b, "OnDisable");
				}
				if (b != null && b.m_awoken) Invoke(b, "OnDestroy");
				comp.gameObject.m_components.Remove(comp);
				comp.m_destroyed = true;
			}
			else
			{
				obj.m_destroyed = true;
			}
		}

		/// <summary>
		/// Copies an object as the engine does: a game object with its hierarchy and each
		/// component's serialized fields, references into the copied hierarchy pointing at the copy.
		/// </summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				CopyFields(original, copy, new Dictionary<object, object>(), original.GetType());
				copy.name = original.name;
				return copy;
			}

			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneHierarchy(source, null, map, pairs);
			foreach (KeyValuePair<Component, Component> pair in pairs)
				CopyFields(pair.Key, pair.Value, map, pair.Key.GetType());
			root.name = source.name + "(Clone)";
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			foreach (Transform t in root.transform.GetComponentsInChildren<Transform>(true))
				AddToScene(t.gameObject);
			root.m_activeSelf = source.m_activeSelf;
			Refresh(root);
			return original is Component ? (Object)map[original] : root;
		}

		static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(source.name);
			s_scene.Remove(go);
			go.m_inScene = false;
			go.layer = source.layer;
			go.tag = source.tag;
			go.m_activeSelf = source.m_activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			pairs.Add(new KeyValuePair<Component, Component>(source.transform, go.transform));
			foreach (Component c in source.m_components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.m_gameObject = go;
				go.m_components.Add(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			if (parent != null)
			{
				go.transform.m_parent = parent;
				parent.m_children.Add(go.transform);
			}
			foreach (Transform child in source.transform.m_children)
				CloneHierarchy(child.gameObject, go.transform, map, pairs);
			return go;
		}

		static bool IsSerialized(FieldInfo f, bool engineType)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			return engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map, Type type)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerialized(f, engineType)) continue;
					if (!engineType && !IsSerializableType(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static bool IsSerializableType(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return IsSerializableType(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
			if (t.Assembly == typeof(Object).Assembly) return true;
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			Type t = value.GetType();
			if (value is Object)
			{
				object mapped;
				return map.TryGetValue(value, out mapped) ? mapped : value;
			}
			if (t.IsPrimitive || t.IsEnum || value is string) return value;
			if (t.IsArray)
			{
				Array src = (Array)value;
				Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++) dst.SetValue(CopyValue(src.GetValue(i), map), i);
				return dst;
			}
			if (value is IList && t.IsGenericType)
			{
				IList dst = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) dst.Add(CopyValue(item, map));
				return dst;
			}
			if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return value;
			object copy = t.IsValueType ? Activator.CreateInstance(t) : Activator.CreateInstance(t, true);
			CopyFields(value, copy, map, t);
			return copy;
		}

		// ---- levels ----

		/// <summary>Registers a level under a name: the builder creates its objects when the level loads.</summary>
		public static void RegisterLevel(string name, Action build)
		{
			s_levels[name] = build;
			s_levelFrames[name] = Time.frameCount;
			if (!s_levelOrder.Contains(name)) s_levelOrder.Add(name);
		}

		// A level's data streams in during the frame after it was registered.
		internal static bool IsStreamed(string name)
		{
			int frame;
			return s_levelFrames.TryGetValue(name, out frame) && Time.frameCount > frame + 1;
		}

		internal static void RequestLevel(string name)
		{
			if (!s_levels.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded");
				return;
			}
			s_pendingLevel = name;
		}

		static void LoadPendingLevel()
		{
			string name = s_pendingLevel;
			s_pendingLevel = null;
			foreach (GameObject go in SceneObjects())
				if (go.transform.m_parent == null && !go.m_dontDestroyOnLoad) DestroyNow(go);
			Application.s_loadedLevelName = name;
			Application.s_loadedLevel = s_levelOrder.IndexOf(name);
			s_levels[name]();
			Broadcast("OnLevelWasLoaded", Application.s_loadedLevel);
		}

		// ---- the frame ----

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Frame()
		{
			renderLog.Clear();
			Input.BeginFrame();
			Time.BeginFrame();

			foreach (Behaviour b in LiveBehaviours())
			{
				if (b.m_started || !b.enabled) continue;
				b.m_started = true;
				Invoke(b, "Start");
			}

			// FixedUpdate and the rigidbody step run exactly once per frame here whenever
			// timeScale is above zero, while the engine runs them zero or more times per frame to
			// keep pace with fixed time.
			if (Time.timeScale > 0f)
			{
				foreach (Behaviour b in LiveBehaviours())
					if (b.enabled && b.m_started) Invoke(b, "FixedUpdate");
				foreach (GameObject go in SceneObjects())
				{
					Rigidbody body = go.GetComponent<Rigidbody>();
					if (body != null && IsLive(go)) body.Integrate(Time.deltaTime);
				}
			}

			foreach (Behaviour b in LiveBehaviours())
				if (b.enabled && b.m_started && !b.m_destroyed) Invoke(b, "Update");

			foreach (Coroutine co in s_coroutines.ToArray())
				if (co.m_lastFrame != Time.frameCount) StepCoroutine(co);
			s_coroutines.RemoveAll(co => co.m_done);

			foreach (Behaviour b in LiveBehaviours())
				if (b.enabled && b.m_started && !b.m_destroyed) Invoke(b, "LateUpdate");

			foreach (GameObject go in SceneObjects())
			{
				ParticleEmitter emitter = go.GetComponent<ParticleEmitter>();
				if (emitter != null && IsLive(go)) emitter.Simulate(Time.deltaTime);
			}

			RenderCameras();
			GUI.Pass(GuiBehaviours());

			// Queued Destroy calls take effect here, after rendering and OnGUI, while the engine
			// destroys after the Update loop but before rendering. So in this stub an object
			// destroyed in Update is still counted by the cameras and still receives OnGUI in that
			// frame.
			foreach (Object obj in s_destroyQueue.ToArray())
				DestroyNow(obj);
			s_destroyQueue.Clear();
			if (s_pendingLevel != null) LoadPendingLevel();
		}

		static List<Behaviour> LiveBehaviours()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject go in SceneObjects())
			{
				if (!IsLive(go)) continue;
				foreach (Component c in go.m_components)
					if (c is MonoBehaviour) list.Add((Behaviour)c);
			}
			return list;
		}

		static List<MonoBehaviour> GuiBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Behaviour b in LiveBehaviours())
				if (b.enabled && !b.m_destroyed && FindMethod(b.GetType(), "OnGUI", 0) != null) list.Add((MonoBehaviour)b);
			return list;
		}

		static void RenderCameras()
		{
			List<Camera> cameras = new List<Camera>();
			foreach (GameObject go in SceneObjects())
			{
				Camera cam = go.GetComponent<Camera>();
				if (cam != null && cam.enabled && IsLive(go)) cameras.Add(cam);
			}
			cameras.Sort((a, b) => a.depth.CompareTo(b.depth));
			foreach (Camera cam in cameras)
				Render(cam, true);
		}

		/// <summary>
		/// One render of a camera: OnPreCull on its object, OnWillRenderObject on each renderer in
		/// its culling mask, OnPostRender, then OnRenderImage when the camera has an image effect.
		/// </summary>
		internal static void Render(Camera cam, bool imageEffects)
		{
			Camera previous = Camera.current;
			Camera.current = cam;
			foreach (Component c in cam.gameObject.m_components.ToArray())
				if (c is Behaviour && ((Behaviour)c).enabled) Invoke(c, "OnPreCull");
			int drawn = 0;
			foreach (GameObject go in SceneObjects())
			{
				Renderer r = go.GetComponent<Renderer>();
				if (r == null || !r.enabled || !IsLive(go) || (cam.cullingMask & (1 << go.layer)) == 0) continue;
				drawn++;
				foreach (Component c in go.m_components.ToArray())
					if (c is Behaviour && ((Behaviour)c).enabled) Invoke(c, "OnWillRenderObject");
			}
			renderLog.Add(string.Format("camera {0}: {1} renderers", cam.name, drawn));
			foreach (Component c in cam.gameObject.m_components.ToArray())
				if (c is Behaviour && ((Behaviour)c).enabled) Invoke(c, "OnPostRender");
			if (imageEffects)
			{
				RenderTexture source = RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight, 24);
				RenderTexture destination = cam.targetTexture;
				foreach (Component c in cam.gameObject.m_components.ToArray())
				{
					if (!(c is Behaviour) || !((Behaviour)c).enabled) continue;
					if (FindMethod(c.GetType(), "OnRenderImage", 2) != null)
						Invoke(c, "OnRenderImage", source, destination);
				}
				RenderTexture.ReleaseTemporary(source);
			}
			Camera.current = previous;
		}

		/// <summary>Sends OnCollisionStay to the object's behaviours, as the physics does for a contact.</summary>
		public static void ReportCollision(GameObject go, Vector3 relativeVelocity, Vector3 point, Vector3 normal)
		{
			Collision collision = new Collision();
			collision.m_relativeVelocity = relativeVelocity;
			collision.m_gameObject = go;
			ContactPoint contact = new ContactPoint();
			contact.m_point = point;
			contact.m_normal = normal;
			collision.m_contacts = new ContactPoint[] { contact };
			// Only enabled behaviours receive the collision here, while the engine also sends
			// collision events to disabled MonoBehaviours.
			foreach (Component c in go.m_components.ToArray())
				if (c is Behaviour && ((Behaviour)c).enabled) Invoke(c, "OnCollisionStay", collision);
		}

		/// <summary>Focus change of the player window: OnApplicationFocus to every live behaviour.</summary>
		public static void SetFocus(bool focused)
		{
			Broadcast("OnApplicationFocus", focused);
		}

		/// <summary>Ends the run: OnApplicationQuit, then the objects are destroyed.</summary>
		public static void Shutdown()
		{
			Broadcast("OnApplicationQuit");
			foreach (GameObject go in SceneObjects())
				if (go.transform.m_parent == null) DestroyNow(go);
			PlayerPrefs.Save();
		}

		/// <summary>Forgets every object, level and setting, so a new run starts from nothing.</summary>
		public static void Reset()
		{
			// Destroyed as a level load destroys them, so scripts drop what they keep in statics.
			foreach (GameObject go in SceneObjects())
				if (go.transform.m_parent == null) DestroyNow(go);
			s_scene.Clear();
			s_destroyQueue.Clear();
			s_coroutines.Clear();
			s_levels.Clear();
			s_levelOrder.Clear();
			s_levelFrames.Clear();
			s_pendingLevel = null;
			errors.Clear();
			renderLog.Clear();
			quitRequested = false;
			Time.Reset();
			Input.Reset();
			Screen.Reset();
			GUI.Reset();
			AudioListener.pause = false;
			Application.s_loadedLevel = 0;
			Application.s_loadedLevelName = string.Empty;
			PlayerPrefs.Reload();
		}
	}

	public static class Time
	{
		static float s_time;
		static int s_frameCount;
		static float s_timeScale = 1f;

		public static float timeScale { get { return s_timeScale; } set { s_timeScale = value; } }
		/// <summary>
		/// Constant here: 0.02 s times timeScale each frame, for example 0.01 at timeScale 0.5. The
		/// engine's deltaTime is the measured time of the last frame, and inside FixedUpdate it is
		/// the fixed timestep.
		/// </summary>
		public static float deltaTime { get { return Player.Step * s_timeScale; } }
		public static float time { get { return s_time; } }
		public static int frameCount { get { return s_frameCount; } }

		internal static void BeginFrame()
		{
			s_frameCount++;
			s_time += deltaTime;
		}

		internal static void Reset()
		{
			s_time = 0;
			s_frameCount = 0;
			s_timeScale = 1f;
		}
	}

	public static class Application
	{
		internal static string s_loadedLevelName = string.Empty;
		internal static int s_loadedLevel;

		public static string unityVersion { get { return "4.6.9f1"; } }
		/// <summary>
		/// Always false here, while the engine gives true when running inside the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string loadedLevelName { get { return s_loadedLevelName; } }

		/// <summary>
		/// Only raises a flag for the host to read, while the engine ends the player.
		/// </summary>
		public static void Quit() { Player.quitRequested = true; }
		public static void LoadLevel(string name) { Player.RequestLevel(name); }
		public static bool CanStreamedLevelBeLoaded(string name) { return Player.IsStreamed(name); }
	}

	public static class Screen
	{
		static int s_width, s_height;
		static Resolution[] s_resolutions;

		public static int width { get { return s_width; } }
		public static int height { get { return s_height; } }
		public static bool fullScreen { get; set; }
		public static bool showCursor { get; set; }
		public static bool lockCursor { get; set; }
		public static Resolution[] resolutions { get { return (Resolution[])s_resolutions.Clone(); } }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			s_width = width;
			s_height = height;
			fullScreen = fullscreen;
		}

		/// <summary>The window size and the modes the display offers, lowest to highest.</summary>
		public static void Configure(int width, int height, params Resolution[] modes)
		{
			s_width = width;
			s_height = height;
			s_resolutions = modes;
		}

		internal static void Reset()
		{
			Configure(1024, 768,
				new Resolution { width = 800, height = 600 },
				new Resolution { width = 1024, height = 768 },
				new Resolution { width = 1920, height = 1080 });
			fullScreen = false;
			showCursor = true;
			lockCursor = false;
		}

		static Screen() { Reset(); }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		Mouse0 = 323, Mouse1, Mouse2
	}

	/// <summary>Input as the host sets it: keys and buttons by name, axes by value, the mouse position.</summary>
	public static class Input
	{
		static HashSet<string> s_held = new HashSet<string>();
		static HashSet<string> s_pressOnce = new HashSet<string>();
		static HashSet<string> s_current = new HashSet<string>();
		static HashSet<string> s_previous = new HashSet<string>();
		static Dictionary<string, float> s_axes = new Dictionary<string, float>();
		static int s_resetFrame = -1;

		public static Vector3 mousePosition { get; set; }

		public static void Hold(string key) { s_held.Add(key); }
		public static void Release(string key) { s_held.Remove(key); }
		public static void Press(string key) { s_pressOnce.Add(key); }
		public static void SetAxis(string name, float value) { s_axes[name] = value; }

		internal static void BeginFrame()
		{
			s_previous = s_current;
			s_current = new HashSet<string>(s_held);
			s_current.UnionWith(s_pressOnce);
			s_pressOnce.Clear();
		}

		internal static void Reset()
		{
			s_held.Clear();
			s_pressOnce.Clear();
			s_current.Clear();
			s_previous.Clear();
			s_axes.Clear();
			s_resetFrame = -1;
			mousePosition = Vector3.zero;
		}

		public static bool anyKey { get { return s_current.Count > 0; } }
		public static bool GetKey(KeyCode key) { return s_current.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return IsDown(key.ToString()); }
		/// <summary>
		/// A name that was never held or pressed reads false here, whereas the engine throws for a
		/// button that its input manager does not set up.
		/// </summary>
		public static bool GetButton(string name) { return s_current.Contains(name); }
		public static bool GetButtonDown(string name) { return IsDown(name); }
		public static bool GetButtonUp(string name) { return IsUp(name); }

		static bool IsDown(string name) { return s_current.Contains(name) && !s_previous.Contains(name); }
		static bool IsUp(string name) { return !s_current.Contains(name) && s_previous.Contains(name); }

		/// <summary>
		/// A name that was never set returns 0 here, whereas the engine throws for an axis its
		/// input manager does not set up. A set value is returned as it is, with none of the
		/// engine's smoothing toward the target value.
		/// </summary>
		public static float GetAxis(string name)
		{
			float value;
			if (s_resetFrame == Time.frameCount || !s_axes.TryGetValue(name, out value)) return 0f;
			return value;
		}

		/// <summary>
		/// Identical to GetAxis here, because set values are never smoothed in this stub.
		/// </summary>
		public static float GetAxisRaw(string name) { return GetAxis(name); }

		/// <summary>Axes read zero for the rest of the frame.</summary>
		public static void ResetInputAxes() { s_resetFrame = Time.frameCount; }
	}

	/// <summary>Preferences kept in a plain text file, one "key=type:value" a line.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_values;
		static string s_path;

		// The file is chosen when the preferences are loaded and kept for the run.
		internal static void Reload()
		{
			s_path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
			if (string.IsNullOrEmpty(s_path)) s_path = Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.txt");
			s_values = new Dictionary<string, string>();
			if (!File.Exists(s_path)) return;
			foreach (string line in File.ReadAllLines(s_path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) s_values[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		}

		static Dictionary<string, string> Values
		{
			get { if (s_values == null) Reload(); return s_values; }
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(s_path, lines);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("i:") ? int.Parse(v.Substring(2), CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("f:") ? float.Parse(v.Substring(2), CultureInfo.InvariantCulture) : defaultValue;
		}

		/// <summary>
		/// Each set rewrites the whole file at once here, while the engine keeps changes in memory
		/// until PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = "i:" + value.ToString(CultureInfo.InvariantCulture); Save(); }
		public static void SetFloat(string key, float value) { Values[key] = "f:" + value.ToString("R", CultureInfo.InvariantCulture); Save(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel { get; set; } = QualityLevel.Fantastic;
	}

	public static class SystemInfo
	{
		public static string graphicsDeviceVersion { get { return "OpenGL 2.1 (engine stand-in, draws no pixels)"; } }
	}

	public struct LayerMask
	{
		int m_mask;
		public static implicit operator int(LayerMask mask) { return mask.m_mask; }
		public static implicit operator LayerMask(int mask) { LayerMask m = new LayerMask(); m.m_mask = mask; return m; }
		/// <summary>
		/// Only these four built-in names are known here, so any other name gives -1, including
		/// layers that are named in the engine's project settings.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			switch (layerName)
			{
				case "Default": return 0;
				case "TransparentFX": return 1;
				case "Ignore Raycast": return 2;
				case "Water": return 4;
				default: return -1;
			}
		}
	}
}
