using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from no scene and empty PlayerPrefs, with what Debug.Log prints kept.</summary>
public abstract class GameTest
{
	readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Host.Reset();
		Console.SetOut(log);
	}

	protected string Log => log.ToString();

	protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

	protected static dynamic Find(string type) => Object.FindObjectsOfType<MonoBehaviour>().First(b => b.GetType().Name == type);

	protected static GameObject Player => GameObject.FindGameObjectsWithTag("Player")[0];

	protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
