// Stand-in for the Unity engine, which these machines lack: only the members that the scripts,
// the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    protected static List<Object> live = new List<Object>();
    public static List<Object> keptOnLoad = new List<Object>();

    public static T FindObjectOfType<T>() where T : Object
    {
        return (T)live.Find(o => o is T);
    }

    public static void Destroy(Object o)
    {
        // Removal takes effect at once here, unlike Unity, which destroys the object after the
        // current frame.
        live.Remove(o);
    }

    public static void DontDestroyOnLoad(Object o)
    {
        keptOnLoad.Add(o);
    }

    public static implicit operator bool(Object o)
    {
        // Only null gives false here, while Unity also gives false for a destroyed object.
        return (object)o != null;
    }
}

public class Transform : Object
{
    public Transform parent;
}

public class GameObject : Object
{
    public Transform transform = new Transform();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T c = new T();
        c.gameObject = this;
        live.Add(c);
        MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic);
        if (awake != null) awake.Invoke(c, null);
        return c;
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;

    public Transform transform
    {
        get { return gameObject.transform; }
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, object> values = new Dictionary<string, object>();

    public static int GetInt(string key)
    {
        return values.GetValueOrDefault(key) as int? ?? 0;
    }

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }

    public static string GetString(string key)
    {
        return values.GetValueOrDefault(key) as string ?? "";
    }

    public static void SetString(string key, string value)
    {
        values[key] = value;
    }
}
