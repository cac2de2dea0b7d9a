// Stand-in of Java.Interop.ExportAttribute (Mono.Android.Export): makes a method callable from Java under a name.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed partial class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }

        public string Name { get; private set; }
    }
}
