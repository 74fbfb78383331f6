// Stand-in for the Unity engine's player loop and scenes (UnityEngine.SceneManagement), which the
// host runs and can't here. It is not Unity: the example and the tests call Host.Run to play frames
// of Time.fixedDeltaTime each. On a component's first frame, its object active, Awake and then Start
// run; then each frame the physics step, FixedUpdate, Update, the sounds that play, the coroutines
// that are due, and a scene load asked for during the frame. Messages are found by name, as Unity
// does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The scenes in build order, as the build settings list them.</summary>
		public static readonly List<string> buildScenes = new List<string>();
		public static bool quit { get; internal set; }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static Scene activeScene;
		internal static string sceneToLoad;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static double time;
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int startFrame;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.fixedDeltaTime); i > 0 && !quit; i--)
				Frame();
		}

		/// <summary>Keeps the object as an asset under the path: out of the scene, its scripts don't run.</summary>
		public static void Keep(string path, GameObject asset)
		{
			objects.RemoveAll(o => Root(o) == asset);
			Resources.assets[path] = asset;
		}

		/// <summary>A fresh start: no scene, no saved values, time running, ads not initialized.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			touching.Clear();
			sceneToLoad = null;
			quit = false;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Advertisement.Reset();
		}

		internal static List<Component> Components()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		static void Frame()
		{
			List<MonoBehaviour> waking;
			while ((waking = Components().OfType<MonoBehaviour>().Where(b => !b.started).ToList()).Count > 0)
			{
				waking.ForEach(b => b.started = true);
				waking.ForEach(b => Send(b, "Awake"));
				foreach (var behaviour in waking)
					if (Send(behaviour, "Start") is IEnumerator steps)
						StartCoroutine(behaviour, steps);
			}
			StepPhysics();
			var running = Components().OfType<MonoBehaviour>().Where(b => b.started).ToList();
			running.ForEach(b => Send(b, "FixedUpdate"));
			running.ForEach(b => Send(b, "Update"));
			foreach (var source in Components().OfType<AudioSource>().Where(s => s.isPlaying))
				source.time += Time.fixedDeltaTime;
			time += Time.fixedDeltaTime * Time.timeScale;
			frame++;
			foreach (var routine in routines.ToList())
				if (routine.owner.destroyed)
					routines.Remove(routine);
				else if (frame > routine.startFrame && time >= routine.resumeAt - 1e-6)
					Step(routine);
			if (sceneToLoad != null)
				LoadScene();
		}

		static void Step(Routine routine)
		{
			try
			{
				if (!routine.steps.MoveNext())
				{
					routines.Remove(routine);
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				routines.Remove(routine);
				return;
			}
			routine.resumeAt = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			routine.startFrame = frame;
		}

		static object Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			if (behaviour.destroyed || !behaviour.gameObject.activeInHierarchy)
				return null;
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				return method?.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		/// <summary>Sends OnTriggerEnter and OnTriggerExit to the scripts on a trigger as others overlap it.</summary>
		static void StepPhysics()
		{
			var spheres = Components().OfType<SphereCollider>().ToList();
			var now = new HashSet<(Collider, Collider)>(
				from trigger in spheres where trigger.isTrigger
				from other in spheres where other.gameObject != trigger.gameObject
					&& Vector3.Distance(trigger.transform.position, other.transform.position) < trigger.radius + other.radius
				select ((Collider)trigger, (Collider)other));
			foreach (var (trigger, other) in now.Except(touching))
				SendToScripts(trigger.gameObject, "OnTriggerEnter", other);
			foreach (var (trigger, other) in touching.Except(now))
				SendToScripts(trigger.gameObject, "OnTriggerExit", other);
			touching = now;
		}

		static void SendToScripts(GameObject target, string message, Collider other)
		{
			target.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, message, other));
		}

		static void LoadScene()
		{
			foreach (var gone in objects.Where(o => !Root(o).kept).ToList())
			{
				gone.destroyed = true;
				gone.components.ForEach(c => c.destroyed = true);
				objects.Remove(gone);
			}
			activeScene = new Scene(sceneToLoad, buildScenes.IndexOf(sceneToLoad));
			sceneToLoad = null;
			SceneManager.Loaded(activeScene);
		}

		static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; }
		public int buildIndex { get; }

		public Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
	}

	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() => Host.activeScene;

		/// <summary>The scene loads at the end of the frame, as in Unity.</summary>
		public static void LoadScene(string sceneName) { Host.sceneToLoad = sceneName; }

		internal static void Loaded(Scene scene) { sceneLoaded?.Invoke(scene, LoadSceneMode.Single); }
	}
}
