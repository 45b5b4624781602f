using System.Reflection;

/// <summary>Reads and writes the scripts' serialized and private fields, as a scene or the editor would.</summary>
static class Field
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>Sets a field of an object, or a static field when target is a Type.</summary>
    public static void Set(object target, string name, object value)
    {
        Find(target, name).SetValue(target is System.Type ? null : target, value);
    }

    public static T Get<T>(object target, string name)
    {
        return (T)Find(target, name).GetValue(target is System.Type ? null : target);
    }

    static FieldInfo Find(object target, string name)
    {
        return (target as System.Type ?? target.GetType()).GetField(name, Any);
    }
}
