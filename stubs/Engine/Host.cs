// Stand-in for the Unity engine's player loop: the host API that drives frames, and the engine's internal registry, lifecycle, messages, destroy and instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Every frame lasts exactly this long, so deltaTime is always 0.02 times timeScale, unlike
		/// Unity, where frame time varies.
		/// </summary>
		internal const float FrameTime = 0.02f;

		public static Action<string> Output = Console.WriteLine;
		public static List<string> Log { get; } = new List<string>();
		public static bool QuitRequested { get { return Engine.quit; } }
		public static string CurrentScene { get; internal set; }

		public static void RegisterScene(string name, Action build)
		{
			Engine.scenes[name] = build;
		}

		public static void Reset()
		{
			// As when the application quits: every object is destroyed, with OnDestroy.
			Action<string> output = Output;
			Output = null;
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.destroyed && go.transform.parent == null)
				{
					Engine.DestroyNow(go);
				}
			}
			Output = output;
			Engine.objects.Clear();
			Engine.invokes.Clear();
			Engine.coroutines.Clear();
			Engine.pendingDestroy.Clear();
			Engine.pendingLevel = null;
			Engine.quit = false;
			Engine.now = 0;
			Log.Clear();
			Input.pending.Clear();
			Input.down.Clear();
			Time.timeScale = 1f;
			Time.fixedDeltaTime = FrameTime;
			Time.deltaTime = 0f;
			Time.smoothDeltaTime = 0f;
			Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0;
			Screen.width = 1280;
			Screen.height = 720;
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			Application.runInBackground = false;
			iPhoneKeyboard.current = null;
			// Seeding with 0 makes every run after Reset give the same random sequence, unlike
			// Unity, which seeds differently at each launch.
			Random.rng = new System.Random(0);
			PlayerPrefs.Load();
			CurrentScene = null;
		}

		public static void StartScene(string name)
		{
			Action build;
			if (!Engine.scenes.TryGetValue(name, out build))
			{
				throw new ArgumentException("No scene registered as " + name);
			}
			CurrentScene = name;
			// As the engine loads a scene: every object and field is in place before the first Awake.
			Engine.building = true;
			try
			{
				build();
			}
			finally
			{
				Engine.building = false;
			}
			foreach (GameObject go in Engine.objects.ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					if (!c.awoken && !c.destroyed && go.activeInHierarchy)
					{
						Engine.Activate(c);
					}
				}
			}
		}

		public static void Frame()
		{
			Engine.Frame();
		}

		// Frames of 0.02 s unscaled until that much time has passed (at least one); stops early on quit.
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 1e-4));
			for (int i = 0; i < frames && !Engine.quit; i++)
			{
				Engine.Frame();
			}
		}

		public static void PressKey(KeyCode key)
		{
			Input.pending.Add(key);
		}

		// The keyboard reports done at once and stays active through the next frame, so a script polling it sees the final text.
		public static void Type(string text)
		{
			iPhoneKeyboard k = iPhoneKeyboard.current;
			if (k == null)
			{
				return;
			}
			k.text = text;
			k.done = true;
			k.closeAfterFrame = Time.frameCount + 1;
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.destroyed && go.activeInHierarchy)
				{
					foreach (Component c in go.components.ToArray())
					{
						Engine.Call(c, "OnApplicationPause", paused);
					}
				}
			}
		}

		public static void CollisionStay(GameObject a, GameObject b)
		{
			foreach (Component c in a.components.ToArray())
			{
				Engine.Call(c, "OnCollisionStay", new Collision(b));
			}
		}

		public static IEnumerable<GameObject> AllObjects()
		{
			return Engine.objects.FindAll(go => !go.destroyed);
		}
	}

	internal static class Engine
	{
		internal sealed class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;
		internal static bool building;
		internal static bool quit;
		internal static double now;

		internal static void Log(string line)
		{
			Host.Log.Add(line);
			if (Host.Output != null)
			{
				Host.Output(line);
			}
		}

		internal static void LogException(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			Log("Exception: " + e);
		}

		// ---- frame loop ----

		internal static void Frame()
		{
			Time.frameCount++;
			// realtimeSinceStartup advances only by frames, so it stands still between frames and
			// does not follow wall-clock time, unlike Unity.
			Time.realtimeSinceStartup += Host.FrameTime;
			Time.deltaTime = Host.FrameTime * Time.timeScale;
			Time.unscaledDeltaTime = Host.FrameTime;
			// smoothDeltaTime is not averaged here; with a fixed frame it simply equals deltaTime.
			Time.smoothDeltaTime = Time.deltaTime;
			now += Time.deltaTime;
			Input.down.Clear();
			Input.down.UnionWith(Input.pending);
			Input.pending.Clear();

			RunStarts();
			if (Time.timeScale > 0f)
			{
				// FixedUpdate runs exactly once per frame while timeScale is above 0, unlike
				// Unity, which can run it zero or several times in a frame to keep its fixed step.
				Broadcast("FixedUpdate");
			}
			Broadcast("Update");
			RunInvokes();
			RunCoroutines();
			Broadcast("LateUpdate");
			RunDestroys();
			if (pendingLevel != null)
			{
				LoadLevel();
			}
			Input.down.Clear();
			iPhoneKeyboard k = iPhoneKeyboard.current;
			if (k != null && k.closeAfterFrame == Time.frameCount)
			{
				k.active = false;
			}
		}

		private static IEnumerable<MonoBehaviour> Running(bool started)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && mb.awoken && mb.started == started && mb.enabled && go.activeInHierarchy)
					{
						yield return mb;
					}
				}
			}
		}

		private static void RunStarts()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour mb in Running(false))
				{
					any = true;
					mb.started = true;
					Call(mb, "Start");
				}
			}
		}

		private static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Running(true))
			{
				Call(mb, message);
			}
		}

		private static void RunInvokes()
		{
			List<PendingInvoke> due = invokes.FindAll(i => i.due <= now + 1e-6);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (PendingInvoke i in due)
			{
				if (!invokes.Remove(i) || !Object.Alive(i.target))
				{
					continue;
				}
				if (!Call(i.target, i.method))
				{
					Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				}
			}
		}

		private static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || !coroutines.Contains(co))
				{
					continue;
				}
				if (!Object.Alive(co.owner) || !co.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(co);
					continue;
				}
				if (co.lastFrame == Time.frameCount)
				{
					continue;
				}
				Step(co);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		// Runs the coroutine to its next yield.
		private static void Step(Coroutine co)
		{
			co.lastFrame = Time.frameCount;
			try
			{
				// The yielded value is never read, so each coroutine resumes once per frame
				// whatever it yielded. WaitForSeconds, WaitForEndOfFrame or a nested coroutine
				// take no extra time here, unlike Unity, which waits for them.
				if (co.routine.MoveNext())
				{
					return;
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
			co.done = true;
			coroutines.Remove(co);
		}

		// ---- messages ----

		private static MethodInfo FindMethod(Type type, string name, int argc)
		{
			string key = type.AssemblyQualifiedName + ":" + name + ":" + argc;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition)
					{
						found = m;
						break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		private static void InvokeMethod(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(mb, args);
			}
			catch (Exception e)
			{
				LogException(e);
			}
		}

		// Calls a message on a script by reflection (private too); false when it has none.
		internal static bool Call(Component c, string name, params object[] args)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.destroyed)
			{
				return false;
			}
			MethodInfo m = FindMethod(mb.GetType(), name, args.Length);
			if (m == null)
			{
				return false;
			}
			InvokeMethod(mb, m, args);
			return true;
		}

		// Sent to every script of an active object, disabled ones too (as the engine does); inactive objects get nothing.
		internal static bool SendMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool found = false;
			foreach (Component c in go.activeInHierarchy ? go.components.ToArray() : new Component[0])
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed)
				{
					continue;
				}
				MethodInfo m = hasValue ? (FindMethod(mb.GetType(), name, 1) ?? FindMethod(mb.GetType(), name, 0)) : (FindMethod(mb.GetType(), name, 0) ?? FindMethod(mb.GetType(), name, 1));
				if (m == null)
				{
					continue;
				}
				found = true;
				object[] args = new object[0];
				if (m.GetParameters().Length == 1)
				{
					Type p = m.GetParameters()[0].ParameterType;
					args = new object[] { value == null && p.IsValueType ? Activator.CreateInstance(p) : value };
				}
				InvokeMethod(mb, m, args);
			}
			if (!found && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + name + " has no receiver!");
			}
			return found;
		}

		// ---- activation ----

		internal static List<GameObject> ActiveSubtree(GameObject go)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (Transform t in go.transform.GetComponentsInChildren<Transform>(true))
			{
				if (t.owner.activeInHierarchy)
				{
					list.Add(t.owner);
				}
			}
			return list;
		}

		internal static void ApplyActivation(GameObject go, List<GameObject> before)
		{
			List<GameObject> after = ActiveSubtree(go);
			foreach (GameObject g in before)
			{
				if (!after.Contains(g))
				{
					foreach (Component c in g.components.ToArray())
					{
						if (c.awoken && c is Behaviour && ((Behaviour)c).enabled)
						{
							Call(c, "OnDisable");
						}
					}
					coroutines.RemoveAll(co => co.owner.gameObject == g);
				}
			}
			foreach (GameObject g in after)
			{
				if (!before.Contains(g))
				{
					foreach (Component c in g.components.ToArray())
					{
						if (!c.destroyed && g.activeInHierarchy)
						{
							Activate(c);
						}
					}
				}
			}
		}

		// Awake the first time, then OnEnable when enabled.
		internal static void Activate(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				Call(c, "Awake");
			}
			if (!c.destroyed && c.owner.activeInHierarchy && c is Behaviour && ((Behaviour)c).enabled)
			{
				Call(c, "OnEnable");
			}
		}

		// ---- destroy and level loading ----

		internal static void ScheduleDestroy(Object obj)
		{
			if (!pendingDestroy.Contains(obj))
			{
				pendingDestroy.Add(obj);
			}
		}

		private static void RunDestroys()
		{
			while (pendingDestroy.Count > 0)
			{
				Object[] batch = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in batch)
				{
					DestroyNow(o);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				Transform[] tree = go.transform.GetComponentsInChildren<Transform>(true);
				bool[] wasActive = Array.ConvertAll(tree, t => t.owner.activeInHierarchy);
				if (go.transform.parentTransform != null)
				{
					go.transform.parentTransform.children.Remove(go.transform);
					go.transform.parentTransform = null;
				}
				for (int i = 0; i < tree.Length; i++)
				{
					foreach (Component c in tree[i].owner.components.ToArray())
					{
						DestroyComponent(c, wasActive[i]);
					}
					tree[i].owner.destroyed = true;
					objects.Remove(tree[i].owner);
				}
			}
			else if (comp != null)
			{
				// Destroying a Transform silently does nothing here, while Unity logs an error
				// saying to destroy the game object instead.
				if (!(comp is Transform))
				{
					DestroyComponent(comp, comp.owner.activeInHierarchy);
					comp.owner.components.Remove(comp);
				}
			}
			else
			{
				obj.destroyed = true;
			}
		}

		private static void DestroyComponent(Component c, bool active)
		{
			if (c.destroyed)
			{
				return;
			}
			if (c.awoken && active && c is Behaviour && ((Behaviour)c).enabled)
			{
				Call(c, "OnDisable");
			}
			if (c.awoken)
			{
				Call(c, "OnDestroy");
			}
			c.destroyed = true;
			invokes.RemoveAll(i => i.target == (object)c);
			coroutines.RemoveAll(co => co.owner == (object)c);
		}

		private static void LoadLevel()
		{
			string name = pendingLevel;
			pendingLevel = null;
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.transform.parentTransform == null && !go.keepOnLoad)
				{
					DestroyNow(go);
				}
			}
			RunDestroys();
			Host.StartScene(name);
		}

		// ---- instantiate ----

		internal static GameObject Clone(GameObject srcGo)
		{
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> made = new List<Component>();
			GameObject root = CopyObject(srcGo, null, map, made);
			root.name = srcGo.name + "(Clone)";
			foreach (Component c in made)
			{
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						object nv = Remap(v, map);
						if (!ReferenceEquals(v, nv))
						{
							f.SetValue(c, nv);
						}
					}
				}
			}
			ApplyActivation(root, new List<GameObject>());
			return root;
		}

		private static GameObject CopyObject(GameObject src, Transform parent, Dictionary<object, object> map, List<Component> made)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.SetActiveSilently(src.activeSelf);
			map[src] = dst;
			map[src.transform] = dst.transform;
			Transform dt = dst.transform;
			dt.localPosition = src.transform.localPosition;
			dt.localScale = src.transform.localScale;
			dt.localEulerAngles = src.transform.localEulerAngles;
			if (parent != null)
			{
				dt.parentTransform = parent;
				parent.children.Add(dt);
			}
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed)
				{
					continue;
				}
				Component cc = (Component)c.ShallowCopy();
				cc.owner = dst;
				cc.awoken = false;
				cc.started = false;
				if (cc is Renderer)
				{
					((Renderer)cc).CopyMaterial();
				}
				dst.components.Add(cc);
				map[c] = cc;
				made.Add(cc);
			}
			foreach (Transform child in src.transform.children.ToArray())
			{
				CopyObject(child.owner, dt, map, made);
			}
			return dst;
		}

		// Re-points references into the copied hierarchy; arrays and lists are copied with their elements re-pointed.
		private static object Remap(object v, Dictionary<object, object> map)
		{
			object mapped;
			if (v == null)
			{
				return null;
			}
			if (map.TryGetValue(v, out mapped))
			{
				return mapped;
			}
			Array arr = v as Array;
			if (arr != null && arr.Rank == 1)
			{
				Array copy = (Array)arr.Clone();
				if (!arr.GetType().GetElementType().IsValueType)
				{
					for (int i = 0; i < copy.Length; i++)
					{
						copy.SetValue(Remap(copy.GetValue(i), map), i);
					}
				}
				return copy;
			}
			if (v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(v.GetType());
				foreach (object item in (IList)v)
				{
					list.Add(Remap(item, map));
				}
				return list;
			}
			// Only arrays and List<> values get new copies. Any other reference, such as a
			// dictionary or a plain serializable class, stays shared with the original, unlike
			// Unity's Instantiate, which gives serialized plain-class fields their own copies.
			return v;
		}
	}
}
