/*
 * Helpers that every scene builder uses through using static to create named objects, attach
 * components and wire listeners. Each UI helper builds on Ui, so texts, buttons and touch controls
 * all carry the RectTransform and CanvasRenderer that Host.Hidden inspects.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// What the editor does: objects with their names, tags, parents, components and the listeners it wires.
static class Build
{
    public static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        // The position is set before parenting, and SetParent with false keeps the local values,
        // so x and y end up relative to the parent.
        go.transform.position = new Vector3(x, y, 0);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public static GameObject Ui(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.AddComponent<CanvasRenderer>();
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public static Text Text(string name, Transform parent, string text = "")
    {
        Text t = Ui(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static Button Button(string name, Transform parent, params UnityAction[] onClick)
    {
        Button b = Ui(name, parent).AddComponent<Button>();
        // Listeners are added in argument order. A call with no actions makes a button with no
        // listeners, as the shop buttons are made.
        foreach (UnityAction call in onClick) b.onClick.AddPersistentListener(call);
        return b;
    }

    /// <summary>A button whose pointer down and up the editor's event trigger wires.</summary>
    public static EventTrigger Touch(string name, Transform parent, UnityAction down, UnityAction up)
    {
        // Built on Button, so the control also has a Button with no click listeners; Host's press
        // and release use the trigger instead.
        EventTrigger e = Button(name, parent).gameObject.AddComponent<EventTrigger>();
        e.pointerDown.AddPersistentListener(down);
        e.pointerUp.AddPersistentListener(up);
        return e;
    }

    public static Collider2D Trigger(GameObject go, float radius = 1f)
    {
        // The radius defaults to 1, the trigger size every NPC and zone gets.
        Collider2D c = go.AddComponent<Collider2D>();
        c.radius = radius;
        c.isTrigger = true;
        return c;
    }

    /// <summary>
    /// With no setter, the component keeps its default field values.
    /// </summary>
    public static T With<T>(GameObject go, System.Action<T> set = null) where T : Component
    {
        T c = go.AddComponent<T>();
        if (set != null) set(c);
        return c;
    }
}
