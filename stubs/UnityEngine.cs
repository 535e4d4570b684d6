// Stand-in for the game engine (UnityEngine): only the members the scripts use, plus what the
// engine's own part needs to build a scene and call a script's messages by name. It is not the engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string tag;
        List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }

        /// <summary>
        /// Calls the method of that name, public or private, on every component that has one, as
        /// the engine calls Start, Update and OnTriggerEnter.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public static class Time
    {
        /// <summary>The length of the current frame in seconds, set by whoever plays the frames.</summary>
        public static float deltaTime;
    }
}
