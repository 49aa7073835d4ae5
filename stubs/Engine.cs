// Stand-in for the Unity engine's player loop: Start, FixedUpdate and Update each step of Time.fixedDeltaTime,
// then the Invoke/InvokeRepeating targets and coroutines whose simulated time has come.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Timer> timers = new List<Timer>();
		static int steps;

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double at;
			public float repeat;
		}

		static double time { get { return steps * (double)Time.fixedDeltaTime; } }

		/// <summary>Advances simulated time by the given seconds, one fixed step at a time.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)System.Math.Round(seconds / Time.fixedDeltaTime); n > 0; n--) fStep();
		}

		/// <summary>Loads a component as a scene holds it: its inspector values are set before Awake and OnEnable.</summary>
		public static T Load<T>(System.Action<T> inspector = null) where T : MonoBehaviour, new()
		{
			var go = new GameObject(typeof(T).Name);
			go.SetActive(false);
			T c = go.AddComponent<T>();
			inspector?.Invoke(c);
			go.SetActive(true);
			return c;
		}

		/// <summary>Forgets every behaviour and timer, as a new scene load would.</summary>
		public static void Reset()
		{
			behaviours.Clear();
			timers.Clear();
			steps = 0;
		}

		static void fStep()
		{
			foreach (var m in behaviours.ToArray())
				if (m.isActiveAndEnabled && !m.started) { m.started = true; m.fCall("Start"); }
			foreach (var m in behaviours.ToArray())
				if (m.isActiveAndEnabled) m.fCall("FixedUpdate");
			foreach (var m in behaviours.ToArray())
				if (m.isActiveAndEnabled) m.fCall("Update");
			Input.fEndFrame();
			steps++;
			for (Timer t; (t = timers.Find(x => x.at <= time + 1e-6)) != null;)
			{
				timers.Remove(t);
				if (t.routine != null) fResume(t.owner, t.routine);
				else
				{
					if (t.repeat > 0) { t.at += t.repeat; timers.Add(t); }
					t.owner.fCall(t.method);
				}
			}
		}

		internal static void fSchedule(MonoBehaviour owner, string method, IEnumerator routine, double delay, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, routine = routine, at = time + delay, repeat = repeat });
		}

		internal static void fResume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				fSchedule(owner, null, routine, routine.Current is WaitForSeconds w ? w.seconds : Time.fixedDeltaTime, 0);
		}

		internal static void fRemove(MonoBehaviour owner)
		{
			behaviours.Remove(owner);
			timers.RemoveAll(t => t.owner == owner);
		}
	}
}
