// The engine stand-in's world: one static world of objects, the frame loop, coroutines, scene loading.
// The host registers scene builders in Scenes and drives frames with Frame or Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Object> toDestroy = new List<Object>();
		static string pendingScene;
		static AsyncOperation pendingOperation;
		static int pendingFrame;

		// A fresh world: the old world's objects are destroyed (OnDestroy runs, as at a scene change), then no objects, no coroutines, time at zero, empty prefs and input, random numbers from one seed.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) DestroyNow(go);
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			pendingScene = null;
			pendingOperation = null;
			Application.loadedLevelName = "";
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Physics.Reset();
			// A fixed seed, so every run draws the same numbers; Unity seeds its generator from a
			// varying value at startup.
			Random.InitState(1);
			Resources.Registry.Clear();
			UnityEngine.Advertisements.Advertisement.Reset();
		}

		internal static IEnumerable<GameObject> Active() { return objects.Where(go => go.activeInHierarchy).ToList(); }

		// Loads a scene now: the current scene's objects go (but for those kept by DontDestroyOnLoad), the builder makes the new one.
		public static void LoadScene(string name)
		{
			Action builder;
			if (!Scenes.TryGetValue(name, out builder)) { Debug.LogError("Scene '" + name + "' couldn't be loaded"); return; }
			foreach (GameObject go in objects.Where(o => !o.transform.root.gameObject.persistent).ToList()) DestroyNow(go);
			Application.loadedLevelName = name;
			Console.WriteLine("[scene] " + name);
			int first = objects.Count;
			building = true;
			try { builder(); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(first).ToList())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToList()) Awaken(c);
		}

		// A load (op null) happens at the start of the next frame; an async load (op given) once the old scene has run a whole frame after the request.
		internal static void RequestScene(string name, AsyncOperation op)
		{
			pendingScene = name;
			pendingOperation = op;
			pendingFrame = Time.frameCount;
		}

		static void LoadPending()
		{
			string s = pendingScene;
			AsyncOperation op = pendingOperation;
			pendingScene = null;
			pendingOperation = null;
			LoadScene(s);
			if (op != null) { op.isDone = true; op.progress = 1; }
		}

		// One frame: pending scene load, time, Start, physics, Update, coroutines, end-of-frame destruction, pending async load.
		public static void Frame() { Frame(FrameTime); }
		// A frame that took step seconds (a slower device).
		public static void Frame(float step)
		{
			if (pendingScene != null && pendingOperation == null) LoadPending();
			Time.Advance(step);
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour mb in behaviours)
				if (!mb.started && Live(mb))
				{
					mb.started = true;
					object r = Call(mb, "Start", null);
					if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r);
				}
			// Physics advances exactly once per frame by the frame's own step, and no FixedUpdate
			// is sent; Unity steps physics at a fixed rate, which may run several times or not at
			// all in one frame.
			Physics.Step(Time.deltaTime);
			foreach (MonoBehaviour mb in behaviours) if (mb.started && Live(mb)) Call(mb, "Update", null);
			foreach (Coroutine co in coroutines.ToList()) if (!co.done) Resume(co);
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour mb in behaviours) if (mb.started && Live(mb)) Call(mb, "LateUpdate", null);
			foreach (Object d in toDestroy.ToList()) DestroyNow(d);
			toDestroy.Clear();
			if (pendingOperation != null && Time.frameCount > pendingFrame) LoadPending();
			Input.EndFrame();
		}

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < n; i++) Frame();
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }
		static List<MonoBehaviour> Behaviours() { return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList(); }

		// Sends a message to every behaviour of every active object (application pause and quit).
		public static void Broadcast(string method, object arg)
		{
			foreach (MonoBehaviour mb in Behaviours()) if (Live(mb)) Call(mb, method, arg);
		}

		internal static void Awaken(Component c)
		{
			if (c is Animator) ((Animator)c).Enter();
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake", null);
			if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable", null);
		}

		internal static void Activate(GameObject root)
		{
			foreach (GameObject go in root.transform.Hierarchy())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToList())
					{
						if (c is Animator) ((Animator)c).Enter();
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb == null) continue;
						if (!mb.awoken) Awaken(mb);
						else if (mb.enabled) Call(mb, "OnEnable", null);
					}
		}

		internal static void Deactivate(GameObject root)
		{
			foreach (GameObject go in root.transform.Hierarchy())
				foreach (Component c in go.components.ToList())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null) continue;
					foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
					if (mb.awoken && mb.enabled) Call(mb, "OnDisable", null);
				}
		}

		internal static void DestroyLater(Object obj) { toDestroy.Add(obj); }

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Component)
			{
				Component c = (Component)obj;
				// Destroying a Transform takes its whole object with it here; Unity refuses to
				// destroy a Transform and logs an error.
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && c.gameObject.activeInHierarchy)
				{
					if (mb.enabled) Call(mb, "OnDisable", null);
					Call(mb, "OnDestroy", null);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
				return;
			}
			GameObject go = (GameObject)obj;
			List<GameObject> all = go.transform.Hierarchy().ToList();
			if (go.activeInHierarchy) Deactivate(go);
			foreach (GameObject g in all)
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken) Call(mb, "OnDestroy", null);
			foreach (GameObject g in all)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				objects.Remove(g);
				foreach (Coroutine co in coroutines) if (co.holder == g) co.done = true;
			}
			if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform);
		}

		// Calls a method by name with no parameter, or with one when an argument is given.
		internal static object Call(Component target, string method, object arg)
		{
			MethodInfo m = Find(target.GetType(), method, arg);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg };
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static MethodInfo Find(Type type, string name, object arg)
		{
			string key = type.FullName + "." + name + (arg == null ? "" : "/" + arg.GetType().Name);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				MethodInfo[] ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name).ToArray();
				found = arg == null
					? ms.FirstOrDefault(x => x.GetParameters().Length == 0)
					: ms.FirstOrDefault(x => x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
						?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			}
			methods[key] = found;
			return found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, GameObject holder = null)
		{
			Coroutine co = new Coroutine { owner = owner, holder = holder != null ? holder : owner.gameObject };
			co.routine = routine;
			coroutines.Add(co);
			Resume(co);
			return co;
		}

		static bool Waiting(Coroutine co)
		{
			object w = co.waitFor;
			if (w is WaitForSeconds) return Time.time < co.waitUntil;
			if (w is AsyncOperation) return !((AsyncOperation)w).isDone;
			// A yielded WWW never keeps the coroutine waiting here; Unity holds it until the
			// download is done.
			if (w is WWW) { ((WWW)w).Wait(); return false; }
			return Time.frameCount < co.resumeFrame;
		}

		static void Resume(Coroutine co)
		{
			if ((co.owner != null && co.owner.destroyed) || !co.holder.activeInHierarchy) { co.done = true; return; }
			if (Waiting(co)) return;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); co.done = true; return; }
			if (co.done) return;
			if (!more) { co.done = true; return; }
			object y = co.routine.Current;
			co.waitFor = y;
			// Any other yield, a nested coroutine's Coroutine included, resumes one frame later;
			// Unity waits for a yielded coroutine to finish and gives other yield instructions
			// their own timing.
			co.resumeFrame = Time.frameCount + 1;
			if (y is WaitForSeconds) co.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
		}

		// Instantiate: a copy of the object and its children; references inside the copy point into the copy.
		internal static GameObject Clone(GameObject src, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (Object o in map.Values.ToList())
				if (o is Component && !(o is Transform)) Remap(o, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (!building && copy.activeInHierarchy) Activate(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = (GameObject)src.CloneShallow();
			go.components = new List<Component>();
			go.persistent = false;
			objects.Add(go);
			map[src] = go;
			foreach (Component c in src.components)
			{
				Component n = (Component)c.CloneShallow();
				n.gameObject = go;
				if (n is MonoBehaviour) { ((MonoBehaviour)n).awoken = false; ((MonoBehaviour)n).started = false; }
				if (n is Transform) { Transform t = (Transform)n; t.children = new List<Transform>(); t.parentValue = parent; if (parent != null) parent.children.Add(t); }
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			// Every instance field, private ones too, gets its references redirected; Unity's
			// Instantiate deals only with serialized fields.
			for (Type t = o.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					if (v is Object) { Object m; if (map.TryGetValue((Object)v, out m)) f.SetValue(o, m); }
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { Object m; if (a.GetValue(i) is Object && map.TryGetValue((Object)a.GetValue(i), out m)) a.SetValue(m, i); }
						f.SetValue(o, a);
					}
					else if (v is IList && v.GetType().IsGenericType)
					{
						IList l = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in (IList)v) { Object m; l.Add(e is Object && map.TryGetValue((Object)e, out m) ? m : e); }
						f.SetValue(o, l);
					}
				}
		}
	}
}
