// A plain stand-in for the Unity engine: only what src/ and the example call.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 { public float x, y, z; public static Vector3 zero => default; }
public class Mesh { }
public class Texture2D { }
public class MeshFilter : Component { public Mesh mesh; }
public class ShapeModule { public Mesh mesh; }
public class ParticleSystem : Component { public ShapeModule shape = new(); }
public class WaitForEndOfFrame { }
public static class Time { public static float unscaledTime; }
public static class Application { public static string dataPath => "Assets"; }

public class WaitForSeconds
{
    public float end;
    public WaitForSeconds(float seconds) => end = Time.unscaledTime + seconds;
}

public static class ScreenCapture
{
    public static void CaptureScreenshot(string filename)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(filename));
        // Writes an empty file at once, unlike Unity, which saves the rendered frame as an image
        // later.
        File.WriteAllBytes(filename, []);
    }
}

public class Material
{
    public Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
}

public class MeshRenderer : Component
{
    public Material[] sharedMaterials;
    /// <summary>
    /// Returns the shared first material itself, unlike Unity, which hands back a per-renderer
    /// copy.
    /// </summary>
    public Material material => sharedMaterials[0];
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Transform parent;
    public List<Transform> children = new();
}

public class GameObject
{
    public Transform transform;
    internal List<Component> components = new();

    public GameObject() => transform = new Transform { gameObject = this };

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        var copy = new GameObject();
        copy.transform.parent = parent;
        parent.children.Add(copy.transform);
        // Copies only component types, not field values, unlike Unity's Instantiate.
        original.components.ForEach(component => copy.AddComponent(component.GetType()));
        return copy;
    }

    /// <summary>
    /// Only detaches the object from its parent, unlike Unity, which destroys the object at the end
    /// of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => obj.transform.parent?.children.Remove(obj.transform);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>() =>
        GetComponent<T>() ?? transform.children.Select(child => child.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
    public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(routine);
}

public static class PlayerLoop
{
    static HashSet<MonoBehaviour> started = new();
    static List<IEnumerator> waiting = new();

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            waiting.Add(routine);
        }
    }

    public static void Frame(float deltaTime, params MonoBehaviour[] behaviours)
    {
        Time.unscaledTime += deltaTime;
        foreach (var behaviour in behaviours)
        {
            if (started.Add(behaviour))
            {
                Call(behaviour, "Start");
            }
            Call(behaviour, "Update");
        }
        ResumeWhere(routine => routine.Current is WaitForSeconds wait && wait.end <= Time.unscaledTime);
        ResumeWhere(routine => routine.Current is WaitForEndOfFrame);
    }

    static void Call(MonoBehaviour behaviour, string name) =>
        behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(behaviour, null);

    static void ResumeWhere(Predicate<IEnumerator> due)
    {
        var ready = waiting.FindAll(due);
        waiting.RemoveAll(due);
        ready.ForEach(Resume);
    }
}
