// A plain stand-in for the Unity engine: only what src/ and Maze.cs call.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public class Transform
{
    public Vector3 position;

    public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
}

public class Collider : Component;

public class Collision : Component;

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);

    public void StartCoroutine(string name) => Application.Run((IEnumerator)GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null));
}

public record WaitForSeconds(float seconds);

public static class Time
{
    /// <summary>
    /// This is fixed at 0.02 here, so a two-second wait spans 100 frames; in Unity the value varies
    /// from frame to frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    private List<Component> components = [];

    /// <summary>
    /// The argument sets the tag in this stub, whereas Unity's constructor uses it as the name and
    /// leaves the tag Untagged.
    /// </summary>
    public GameObject(string tag = "Untagged")
    {
        this.tag = tag;
        Application.scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string name, params object[] args) => components.ForEach(c => c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args));

    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

    public static GameObject[] FindGameObjectsWithTag(string tag) => Application.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
}

public static class Application
{
    public static Dictionary<string, Action> builders = [];
    public static List<GameObject> scene = [];
    private static List<(IEnumerator routine, float frame)> waiting = [];
    private static int frame;

    public static void LoadLevel(string name)
    {
        scene = [];
        waiting = [];
        builders[name]();
        scene.ForEach(o => o.SendMessage("Start"));
    }

    public static void Frame()
    {
        frame++;
        scene.FindAll(o => o.activeSelf).ForEach(o => o.SendMessage("Update"));
        foreach (var w in waiting.FindAll(w => w.frame <= frame))
        {
            if (waiting.Remove(w))
            {
                Run(w.routine);
            }
        }
    }

    public static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            waiting.Add((routine, frame + ((WaitForSeconds)routine.Current).seconds / Time.deltaTime));
        }
    }
}
