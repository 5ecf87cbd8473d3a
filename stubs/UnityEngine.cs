// Stand-in for the Unity engine, which is not rebuilt here: only the members that the scripts, the
// example and the tests call, doing Unity's part so that the scripts run.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public bool Destroyed { get; private set; }

        public static void Destroy(Object obj)
        {
            obj.Destroyed = true;
        }

        // No scenes load here, so there is nothing to keep.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject : Object
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        // Creates the component and wakes it at once, as Unity does.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        // Calls the method of that name on each component; a name that none has does nothing.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                Call(component, methodName);
            }
        }

        private static void Call(MonoBehaviour component, string methodName)
        {
            component.GetType()
                .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
        }
    }
}
