using System;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh player (no objects, scenes, time or input), empty save data, and the game's and the
/// plug-ins' static fields back to their start values, as when the game is launched.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerLoop.Reset();
        PlayerPrefs.DeleteAll();
        foreach (Type type in typeof(title_page).Assembly.GetTypes())
        {
            if (type.ContainsGenericParameters) continue;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            if (type.TypeInitializer != null) RunStaticConstructor(type);
        }
    }

    /// <summary>Runs a type's static constructor again (reflection's Invoke does not), to reset its field initializers.</summary>
    static void RunStaticConstructor(Type type)
    {
        var method = new DynamicMethod("cctor", null, Type.EmptyTypes, type.Module, true);
        ILGenerator il = method.GetILGenerator();
        il.Emit(OpCodes.Call, type.TypeInitializer);
        il.Emit(OpCodes.Ret);
        ((Action)method.CreateDelegate(typeof(Action)))();
    }

    /// <summary>Makes an object with a component, inactive, so the test sets the inspector fields before Awake.</summary>
    protected static T Make<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The inspector's part: each unset reference to an object or to an engine or NGUI component gets an object of its own,
    /// named after the field, under the script's object (or a prefab, out of the scene, when <paramref name="assets"/>).
    /// References to the game's own scripts stay empty.
    /// </summary>
    internal static T Wire<T>(T script, bool assets = false) where T : class
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            bool part = t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
                && (t.Assembly == typeof(GameObject).Assembly || t.Name.StartsWith("UI"));
            if (!part || f.GetValue(script) as UnityEngine.Object != null) continue;
            var go = new GameObject(f.Name);
            if (assets) PlayerLoop.Asset(go);
            else if (script is Component owner) go.transform.SetParent(owner.transform, false);
            f.SetValue(script, t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : go.AddComponent(t));
        }
        return script;
    }

    /// <summary>A scene object, optionally tagged and placed under a parent (as the scene's hierarchy has it).</summary>
    protected static GameObject Obj(string name, Transform parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>A scene object with a component; the component's object is active.</summary>
    protected static T Obj<T>(string name, Transform parent = null, string tag = "Untagged") where T : Component
    {
        return Obj(name, parent, tag).AddComponent<T>();
    }
}
