// Stand-in for the Unity engine's object model (Object, Component, MonoBehaviour, GameObject):
// only the members that src/ calls, with the lifecycle that Engine drives.
using System;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		
		/// <summary>
		/// Every live component of the given type, in the order the components were added.
		/// </summary>
		public static Object[] FindSceneObjectsOfType(Type type)
		{
			return Engine.objects.SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
		}
		
		public static void Destroy(Object obj)
		{
			Engine.Destroy((GameObject)obj);
		}
		
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keepOnLoad = true;
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
		
		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}
	
	public class MonoBehaviour : Component
	{
		internal bool started;
		
		/// <summary>
		/// Runs the named IEnumerator method at once up to its first yield.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, methodName);
		}
		
		public void StopCoroutine(string methodName)
		{
			Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		
		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}
		
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}
		
		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
		
		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}
		
		/// <summary>
		/// Live objects with the tag, in creation order.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.tag == tag).ToArray();
		}
		
		/// <summary>
		/// Calls the named one-argument method on every component that has it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (!c.destroyed)
				{
					Engine.Call(c, methodName, value);
				}
			}
		}
	}
}
