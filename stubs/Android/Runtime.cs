// Stand-in for Mono.Android's Java bridge: Java.Lang.Object and the Android.Runtime / Java.Interop
// attributes the app's code and its generated Resource class use. There is no Java VM behind them.
using System;

namespace Java.Lang
{
    public interface ICharSequence { }

    // Base of every platform object. The app returns ints as Java objects.
    public class Object : Android.Runtime.IJavaObject, IDisposable
    {
        public virtual void Dispose() { }
        public T JavaCast<T>() where T : class, Android.Runtime.IJavaObject => (T)(object)this;
        public static implicit operator Object(int value) => new Boxed(value);
    }

    // A .NET value handed to Java (what Mono.Android wraps as java.lang.Integer, String...).
    sealed class Boxed : Object, ICharSequence
    {
        public readonly object Value;
        public Boxed(object value) { Value = value; }
        public override string ToString() => Value?.ToString();
    }
}

namespace Java.Interop
{
    // Makes a method callable from XML (android:onClick).
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Java.Util { internal static class Placeholder { } }

namespace Android.Runtime
{
    public interface IJavaObject { }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    // Names the app's generated Resource class; the stand-in reads its constants from it.
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
