// Stands in for the Unity engine: what the scripts and stubs/iTween.cs use, and a frame step. Nothing is drawn.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component {
    public GameObject gameObject;
    internal bool awoken, started;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    internal void Send(string message, object value = null) {
        MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class MonoBehaviour : Component {
    public static void Destroy(Component component) {
        // Removes the component at once and sends no OnDestroy, whereas Unity's Destroy waits
        // until the end of the frame.
        component.gameObject.components.Remove(component);
    }
}

public class Renderer : Component {
    public Material material = new();
    public Material sharedMaterial => material;
}

public class Material {
    public Color color = new(1, 1, 1);
    private Dictionary<string, float> floats = new();

    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public record struct Color(float r, float g, float b);

public static class Input {
    internal static bool down, up;

    public static bool GetMouseButtonDown(int button) => button == 0 && down;
    public static bool GetMouseButtonUp(int button) => button == 0 && up;
}

public static class Time {
    public static float deltaTime;
}

public class GameObject {
    public string name;
    public GameObject parent;
    public float[] position = new float[3];
    public bool activeSelf = true;
    internal List<Component> components = new();
    internal bool wasActive;

    public GameObject(string name, GameObject parent = null) {
        this.name = name;
        this.parent = parent;
        Engine.Objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

    public void SetActive(bool value) {
        activeSelf = value;
        Engine.Refresh();
    }

    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component {
        foreach (Component component in components) if (component is T found) return found;
        return null;
    }

    public void SendMessage(string message, object value = null) {
        for (int i = 0; i < components.Count; i++) components[i].Send(message, value);
    }
}

public static class Engine {
    public static List<GameObject> Objects = new();
    public static GameObject MouseOver;

    // Awake (once) and OnEnable to objects newly active in the hierarchy.
    internal static void Refresh() {
        foreach (GameObject gameObject in Objects) {
            bool active = gameObject.activeInHierarchy;
            if (active == gameObject.wasActive) continue;
            gameObject.wasActive = active;
            // Unity sends Awake and OnEnable inside AddComponent on an active object, and
            // OnDisable on deactivation. This stub does neither.
            for (int j = 0; active && j < gameObject.components.Count; j++) {
                Component component = gameObject.components[j];
                if (!component.awoken) component.Send("Awake");
                component.awoken = true;
                component.Send("OnEnable");
            }
        }
    }

    // Mouse messages, then Start and Update to what was active as the frame began.
    public static void Frame(float deltaTime, bool down, bool up, GameObject over) {
        Time.deltaTime = deltaTime;
        Input.down = down;
        Input.up = up;
        Refresh();
        List<Component> live = new();
        foreach (GameObject gameObject in Objects) if (gameObject.activeInHierarchy) live.AddRange(gameObject.components);
        // Only OnMouseOver and OnMouseExit are sent, while Unity also sends OnMouseEnter,
        // OnMouseDown and OnMouseUp.
        if (MouseOver != over) MouseOver?.SendMessage("OnMouseExit");
        MouseOver = over;
        if (over != null && over.activeInHierarchy) over.SendMessage("OnMouseOver");
        foreach (Component component in live) {
            if (!component.gameObject.activeInHierarchy) continue;
            if (!component.started) component.Send("Start");
            component.started = true;
            component.Send("Update");
        }
    }
}
