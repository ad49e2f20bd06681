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
