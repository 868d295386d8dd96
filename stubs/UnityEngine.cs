// Stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public bool destroyed;
    public static void Destroy(Object target) => target.destroyed = true;
    public static void DontDestroyOnLoad(Object target) { }
    public static implicit operator bool(Object target) => target != null && !target.destroyed;
}

public class GameObject : Object
{
    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        component.SendMessage("Awake");
        return component;
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    /// <summary>
    /// Unlike Unity's void SendMessage, returns the called method's result; a missing method gives
    /// null.
    /// </summary>
    public object SendMessage(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
