// Stand-in for the Unity player loop: not Unity's API, but the part of the engine that a host
// program drives. It keeps the scene's objects, runs one frame at a time (Awake, Start, Update,
// then due Invokes and coroutines, then OnGUI) and carries out level loads at the frame's end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Scheduled> scheduled = new List<Scheduled>();
		private static int frameCount;
		private static bool levelLoadAsked;

		private class Scheduled
		{
			public MonoBehaviour owner;
			public float time;
			public int frame;
			public Action action;
		}

		/// <summary>Runs one frame of the given length with the touches that the host hands in.</summary>
		public static void Frame(float deltaTime, params Touch[] touches)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.touches = touches;

			// Every new component gets Awake before any of them gets Start.
			List<MonoBehaviour> fresh = Behaviours(b => !b.started);
			foreach (MonoBehaviour behaviour in fresh)
			{
				Call(behaviour, "Awake", null);
			}
			foreach (MonoBehaviour behaviour in fresh)
			{
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			foreach (MonoBehaviour behaviour in Behaviours(b => b.started))
			{
				Call(behaviour, "Update", null);
			}
			foreach (Scheduled due in scheduled.FindAll(s => s.frame < frameCount && s.time <= Time.time))
			{
				scheduled.Remove(due);
				if (!due.owner.destroyed)
				{
					due.action();
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours(b => b.started))
			{
				Call(behaviour, "OnGUI", null);
			}
			GUI.clicked = null;
			Input.touches = new Touch[0];

			if (levelLoadAsked)
			{
				levelLoadAsked = false;
				foreach (GameObject gameObject in objects.FindAll(o => !o.keptOnLoad))
				{
					Destroy(gameObject);
				}
				objects.RemoveAll(o => o.destroyed);
			}
		}

		/// <summary>Clicks the GUI.Button with this label during the next frame's OnGUI.</summary>
		public static void ClickButton(string label)
		{
			GUI.clicked = label;
		}

		/// <summary>Drops every object, kept ones too, and every pending Invoke: a new, empty scene.</summary>
		public static void Clear()
		{
			foreach (GameObject gameObject in objects)
			{
				Destroy(gameObject);
			}
			objects.Clear();
			scheduled.Clear();
			levelLoadAsked = false;
			Time.time = 0;
		}

		internal static void LoadLevel()
		{
			levelLoadAsked = true;
		}

		private static void Destroy(GameObject gameObject)
		{
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components)
			{
				component.destroyed = true;
			}
		}

		private static List<MonoBehaviour> Behaviours(Predicate<MonoBehaviour> match)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour != null && match(behaviour))
					{
						found.Add(behaviour);
					}
				}
			}
			return found;
		}

		internal static void Schedule(MonoBehaviour owner, float time, Action action)
		{
			scheduled.Add(new Scheduled { owner = owner, time = time, frame = frameCount, action = action });
		}

		/// <summary>Runs the coroutine to its next yield and schedules the step after it.</summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Schedule(owner, Time.time + (wait == null ? 0 : wait.seconds), () => Step(owner, routine));
			}
		}

		/// <summary>
		/// Calls a message method by name, of any visibility, with the value if it takes one. An
		/// exception is logged and the frame goes on, as in Unity.
		/// </summary>
		internal static object Call(Component target, string methodName, object value)
		{
			if (target.destroyed)
			{
				return null;
			}
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.Name != methodName)
					{
						continue;
					}
					try
					{
						return method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
					}
					catch (TargetInvocationException e)
					{
						Debug.LogError(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + methodName + ": " + e.InnerException.Message);
						return null;
					}
				}
			}
			return null;
		}
	}
}
