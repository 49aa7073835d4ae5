// Stand-in for the Unity engine: objects, components, behaviours and the scene hierarchy. No renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Here only a GameObject is destroyed, at once, and any other object passed is
			// ignored. Unity also destroys a single component, and it defers the destruction to
			// the end of the current frame.
			if (obj is GameObject go) go.fDestroy();
		}

		public override string ToString() { return name; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			gameObject.fCollect(found, includeInactive);
			return found.ToArray();
		}

		internal virtual void fDestroy() { gameObject.components.Remove(this); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (this is MonoBehaviour m && m.awake && gameObject.activeInHierarchy) m.fCall(value ? "OnEnable" : "OnDisable");
			}
		}
		internal bool isActiveAndEnabled { get { return _enabled && gameObject.activeInHierarchy; } }
	}

	/// <summary>The engine calls Awake, OnEnable, Start, FixedUpdate, Update, OnDisable and OnDestroy by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void Invoke(string methodName, float time) { Engine.fSchedule(this, methodName, null, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.fSchedule(this, methodName, null, time, repeatRate); }
		public void StartCoroutine(IEnumerator routine) { Engine.fResume(this, routine); }

		internal void fWake()
		{
			fCall("Awake");
			awake = true;
			if (enabled) fCall("OnEnable");
		}

		internal void fCall(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { m?.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.LogError(GetType().Name + "." + method + ": " + e.InnerException); }
		}

		internal override void fDestroy()
		{
			if (awake && isActiveAndEnabled) fCall("OnDisable");
			if (awake) fCall("OnDestroy");
			Engine.fRemove(this);
			base.fDestroy();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			if (c is MonoBehaviour m)
			{
				Engine.behaviours.Add(m);
				if (activeInHierarchy) m.fWake();
			}
			return c;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool before = activeInHierarchy;
			activeSelf = value;
			if (before != activeInHierarchy) fActivate(value);
		}

		void fActivate(bool on)
		{
			foreach (var c in components.ToArray())
			{
				if (!(c is MonoBehaviour m)) continue;
				if (on && !m.awake) m.fWake();
				else if (m.enabled && m.awake) m.fCall(on ? "OnEnable" : "OnDisable");
			}
			foreach (var child in transform.children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.fActivate(on);
		}

		internal void fCollect<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (var c in components)
				if (c is T t) found.Add(t);
			foreach (var child in transform.children)
				child.gameObject.fCollect(found, includeInactive);
		}

		internal void fDestroy()
		{
			foreach (var child in transform.children.ToArray()) child.gameObject.fDestroy();
			foreach (var c in components.ToArray()) c.fDestroy();
			transform.SetParent(null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localPosition;
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// Only the parent and children lists change here. Unity's SetParent keeps the world
		/// position by default, and unlike Unity's Transform, position and localPosition are
		/// separate, unlinked fields in this stub.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}
}
