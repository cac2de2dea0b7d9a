// Stand-in of Android.Runtime.JNIEnv (Mono.Android): the JNI calls of bindings, run on the C# replacements of the
// Java classes (Jvm/, marked [JavaClass]). It keeps a table of handles: a Java instance made by NewObject or
// CreateInstance gets a handle, which the binding's peer then takes. A call that Java would send virtually goes to
// the peer's C# override, through the connector named in the binding's [Register], when the peer's class (a
// subclass written in C#, as an app adapter) overrides that method; otherwise it runs the replacement's method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Jvm;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        sealed class JavaClass
        {
            public string Name;
            public Type Type;
            public IntPtr Handle;
        }

        sealed class JavaMember
        {
            public JavaClass Class;
            public string Name;
            public string Signature;
        }

        const BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly Dictionary<IntPtr, JavaInstance> instances = new Dictionary<IntPtr, JavaInstance>();
        static readonly Dictionary<IntPtr, JavaClass> classes = new Dictionary<IntPtr, JavaClass>();
        static readonly Dictionary<string, JavaClass> classesByName = new Dictionary<string, JavaClass>();
        static readonly Dictionary<IntPtr, JavaMember> members = new Dictionary<IntPtr, JavaMember>();
        static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr>();
        static readonly Dictionary<string, Delegate> connectors = new Dictionary<string, Delegate>();
        static readonly HashSet<IntPtr> locals = new HashSet<IntPtr>();
        static Dictionary<string, Type> replacements;

        static object Lock { get { return Java.Lang.Object.HandleLock; } }

        internal static JavaInstance InstanceOf(IntPtr handle)
        {
            lock (Lock)
            {
                JavaInstance j;
                return instances.TryGetValue(handle, out j) ? j : null;
            }
        }

        // classes, methods, fields

        public static IntPtr FindClass(string classname)
        {
            lock (Lock)
            {
                JavaClass c;
                if (classesByName.TryGetValue(classname, out c))
                    return c.Handle;
                if (replacements == null)
                    replacements = typeof(JavaInstance).Assembly.GetTypes()
                        .Where(t => t.IsDefined(typeof(JavaClassAttribute), false))
                        .ToDictionary(t => ((JavaClassAttribute)t.GetCustomAttributes(typeof(JavaClassAttribute), false)[0]).Name);
                Type type;
                if (!replacements.TryGetValue(classname, out type))
                    throw new Java.Lang.NoClassDefFoundError(classname);
                return AddClass(classname, type).Handle;
            }
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        static JavaClass AddClass(string name, Type type)
        {
            var c = new JavaClass { Name = name, Type = type, Handle = Java.Lang.Object.NewHandle() };
            classes[c.Handle] = c;
            classesByName[name] = c;
            return c;
        }

        static JavaClass ClassOf(IntPtr kls)
        {
            lock (Lock)
            {
                JavaClass c;
                if (!classes.TryGetValue(kls, out c))
                    throw new ArgumentException("not a class handle: " + kls, "kls");
                return c;
            }
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            var c = ClassOf(kls);
            if (name == "<init>" ? FindConstructor(c.Type, signature) == null : FindMethod(c.Type, name, signature) == null)
                throw new Java.Lang.NoSuchMethodError(c.Name + "." + name + signature);
            return MemberId(c, name, signature);
        }

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature)
        {
            var c = ClassOf(kls);
            if (FindField(c.Type, name) == null)
                throw new Java.Lang.NoSuchFieldError(c.Name + "." + name);
            return MemberId(c, name, signature);
        }

        static IntPtr MemberId(JavaClass c, string name, string signature)
        {
            lock (Lock)
            {
                string key = c.Name + "." + name + signature;
                IntPtr id;
                if (!memberIds.TryGetValue(key, out id))
                {
                    memberIds[key] = id = Java.Lang.Object.NewHandle();
                    members[id] = new JavaMember { Class = c, Name = name, Signature = signature };
                }
                return id;
            }
        }

        static JavaMember MemberOf(IntPtr id)
        {
            lock (Lock)
            {
                JavaMember m;
                if (!members.TryGetValue(id, out m))
                    throw new ArgumentException("not a method or field id: " + id);
                return m;
            }
        }

        // objects

        public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            var c = ClassOf(jclass);
            var m = MemberOf(jmethod);
            var ctor = FindConstructor(c.Type, m.Signature);
            if (ctor == null)
                throw new Java.Lang.NoSuchMethodError(c.Name + ".<init>" + m.Signature);
            var instance = (JavaInstance)Run(ctor, null, Arguments(ctor, m.Signature, parms));
            lock (Lock)
            {
                instance.Handle = Java.Lang.Object.NewHandle();
                instances[instance.Handle] = instance;
            }
            return instance.Handle;
        }

        /// <summary>The Java instance of a C# subclass of a bound class: an instance of the nearest bound class.</summary>
        public static IntPtr CreateInstance(Type type, string signature, params JValue[] constructorParameters)
        {
            var bound = type;
            while (bound != null && !IsBound(bound))
                bound = bound.BaseType;
            if (bound == null)
                throw new ArgumentException(type + " has no class bound to Java", "type");
            IntPtr kls = FindClass(((RegisterAttribute)bound.GetCustomAttributes(typeof(RegisterAttribute), false)[0]).Name);
            return NewObject(kls, GetMethodID(kls, "<init>", signature), constructorParameters);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            var j = InstanceOf(jobject);
            if (j == null)
                throw new ArgumentException("no Java instance has the handle " + jobject, "jobject");
            return FindClass(((JavaClassAttribute)j.GetType().GetCustomAttributes(typeof(JavaClassAttribute), false)[0]).Name);
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var c = ClassOf(clazz);
            var j = InstanceOf(obj);
            if (j != null && c.Type.IsInstanceOfType(j))
                return true;
            var peer = Java.Lang.Object.PeerOf(obj);
            if (peer == null)
                return false;
            var t = peer.GetType();
            return new[] { t }.Concat(t.GetInterfaces()).Concat(Bases(t))
                .Any(x => x.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().Any(r => r.Name == c.Name));
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var j = InstanceOf(jobject);
            if (j != null)
                return ((JavaClassAttribute)j.GetType().GetCustomAttributes(typeof(JavaClassAttribute), false)[0]).Name.Replace('/', '.');
            var peer = Java.Lang.Object.PeerOf(jobject);
            return peer == null ? null : peer.GetType().FullName;
        }

        public static IntPtr NewGlobalRef(IntPtr jobject) { return jobject; }
        public static void DeleteGlobalRef(IntPtr jobject) { }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            lock (Lock)
                if (!locals.Remove(jobject))
                    return;
            Java.Lang.Object.Forget(jobject);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        // strings and arrays

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : Local(new Java.Lang.String(text));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = Java.Lang.Object.PeerOf(value);
            return s == null ? null : s.ToString();
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : Local(new JavaArray<T>((T[])array.Clone()));
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            Array.Copy(ArrayOf(src), dest, dest.Length);
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            Array.Copy(src, ArrayOf(dest), src.Length);
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var a = array_ptr == IntPtr.Zero ? null : ArrayOf(array_ptr);
            return a == null ? null : (Array)a.Clone();
        }

        static Array ArrayOf(IntPtr handle)
        {
            var a = Java.Lang.Object.PeerOf(handle) as IJavaArray;
            if (a == null)
                throw new ArgumentException("not a Java array: " + handle);
            return a.Items;
        }

        static IntPtr Local(Java.Lang.Object value)
        {
            lock (Lock)
            {
                locals.Add(value.Handle);
                return value.Handle;
            }
        }

        // calls

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Call(jobject, jmethod, parms, false); }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Call(jobject, jmethod, parms, true); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return HandleOf(Call(jobject, jmethod, parms, false)); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return HandleOf(Call(jobject, jmethod, parms, true)); }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return (int)Call(jobject, jmethod, parms, false); }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (int)Call(jobject, jmethod, parms, true); }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return (bool)Call(jobject, jmethod, parms, false); }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (bool)Call(jobject, jmethod, parms, true); }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID)
        {
            var f = MemberOf(jfieldID);
            var j = InstanceOf(jobject);
            if (j == null)
                throw new ArgumentException("no Java instance has the handle " + jobject, "jobject");
            var member = FindField(j.GetType(), f.Name);
            return HandleOf(member is FieldInfo ? ((FieldInfo)member).GetValue(j) : ((PropertyInfo)member).GetValue(j, null));
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue[] parms, bool nonvirtual)
        {
            var m = MemberOf(jmethod);
            var kinds = Parameters(m.Signature);
            var args = new object[parms.Length];
            for (int i = 0; i < args.Length; i++)
                args[i] = kinds[i][0] == 'L' || kinds[i][0] == '[' ? Resolve((IntPtr)parms[i].Value) : parms[i].Value;
            return Dispatch(jobject, m.Name, m.Signature, args, nonvirtual);
        }

        /// <summary>
        /// A Java call of a method on the object with this handle. Sent virtually, it goes to a C# override of the
        /// peer when there is one; else (and when nonvirtual) to the Java replacement's method.
        /// </summary>
        internal static object Dispatch(IntPtr handle, string name, string signature, object[] args, bool nonvirtual)
        {
            var peer = Java.Lang.Object.PeerOf(handle);
            var connector = nonvirtual || peer == null ? null : Connector(peer.GetType(), name, signature);
            if (connector != null)
            {
                var ps = connector.Method.GetParameters();
                var native = new object[ps.Length];
                native[0] = IntPtr.Zero;
                native[1] = handle;
                for (int i = 2; i < ps.Length; i++)
                    native[i] = ps[i].ParameterType == typeof(IntPtr) ? HandleOf(args[i - 2]) : Coerce(args[i - 2], ps[i].ParameterType);
                var result = Run(connector.Method, connector.Target, native);
                for (int i = 2; i < ps.Length; i++)
                    if (args[i - 2] is string || args[i - 2] is Array)
                        DeleteLocalRef((IntPtr)native[i]);
                return result is IntPtr ? Resolve((IntPtr)result) : result;
            }
            var j = InstanceOf(handle);
            var method = j == null ? null : FindMethod(j.GetType(), name, signature);
            if (method == null)
                throw new Java.Lang.AbstractMethodError(name + signature + " on " + (j != null ? j.GetType().FullName : peer != null ? peer.GetType().FullName : "handle " + handle));
            return Run(method, j, Arguments(method, signature, args));
        }

        static object Run(MethodBase method, object target, object[] args)
        {
            try
            {
                return method is ConstructorInfo ? ((ConstructorInfo)method).Invoke(args) : method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        static object[] Arguments(MethodBase method, string signature, object[] args)
        {
            var ps = method.GetParameters();
            var result = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                result[i] = Coerce(args[i], ps[i].ParameterType);
            return result;
        }

        static object[] Arguments(MethodBase method, string signature, JValue[] parms)
        {
            var kinds = Parameters(signature);
            var args = new object[parms.Length];
            for (int i = 0; i < args.Length; i++)
                args[i] = kinds[i][0] == 'L' || kinds[i][0] == '[' ? Resolve((IntPtr)parms[i].Value) : parms[i].Value;
            return Arguments(method, signature, args);
        }

        // the managed side of a Java call

        static bool IsBound(Type t)
        {
            var r = t.GetCustomAttributes(typeof(RegisterAttribute), false);
            return r.Length > 0 && ((RegisterAttribute)r[0]).DoNotGenerateAcw;
        }

        static IEnumerable<Type> Bases(Type t)
        {
            for (var b = t.BaseType; b != null; b = b.BaseType)
                yield return b;
        }

        /// <summary>The connector's delegate when the C# class overrides the registered Java method, else null.</summary>
        static Delegate Connector(Type type, string name, string signature)
        {
            string key = type.AssemblyQualifiedName + " " + name + signature;
            lock (Lock)
            {
                Delegate d;
                if (connectors.TryGetValue(key, out d))
                    return d;
            }
            Delegate found = IsBound(type) ? null : FindConnector(type, name, signature);
            lock (Lock)
                connectors[key] = found;
            return found;
        }

        static Delegate FindConnector(Type type, string name, string signature)
        {
            foreach (var b in new[] { type }.Concat(Bases(type)))
                foreach (var m in b.GetMethods(InstanceMembers | BindingFlags.DeclaredOnly))
                {
                    var r = Registration(m, name, signature);
                    if (r == null)
                        continue;
                    var impl = type.GetMethod(m.Name, InstanceMembers, null, m.GetParameters().Select(p => p.ParameterType).ToArray(), null);
                    if (impl == null || IsBound(impl.DeclaringType) || !impl.DeclaringType.IsSubclassOf(b))
                        return null;
                    return MakeConnector(r.Connector, b);
                }
            foreach (var i in type.GetInterfaces())
                foreach (var m in i.GetMethods())
                {
                    var r = Registration(m, name, signature);
                    if (r == null)
                        continue;
                    var map = type.GetInterfaceMap(i);
                    var impl = map.TargetMethods[Array.IndexOf(map.InterfaceMethods, m)];
                    return IsBound(impl.DeclaringType) ? null : MakeConnector(r.Connector, i);
                }
            return null;
        }

        static RegisterAttribute Registration(MethodInfo m, string name, string signature)
        {
            var r = (RegisterAttribute)Attribute.GetCustomAttribute(m, typeof(RegisterAttribute), false);
            return r != null && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector) ? r : null;
        }

        static Delegate MakeConnector(string connector, Type declaring)
        {
            var parts = connector.Split(new[] { ':' }, 2);
            var type = parts.Length > 1 ? Type.GetType(parts[1].Replace('/', '+'), true) : declaring;
            var getter = type.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (Delegate)getter.Invoke(null, null);
        }

        // the Java side

        static MethodInfo FindMethod(Type type, string name, string signature)
        {
            var kinds = Parameters(signature);
            return type.GetMethods(InstanceMembers).FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && Fits(m, kinds));
        }

        static ConstructorInfo FindConstructor(Type type, string signature)
        {
            var kinds = Parameters(signature);
            return type.GetConstructors(InstanceMembers).FirstOrDefault(c => Fits(c, kinds));
        }

        static MemberInfo FindField(Type type, string name)
        {
            return type.GetMembers(InstanceMembers).FirstOrDefault(m => (m is FieldInfo || m is PropertyInfo) && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        static bool Fits(MethodBase m, List<string> kinds)
        {
            var ps = m.GetParameters();
            if (ps.Length != kinds.Count)
                return false;
            for (int i = 0; i < ps.Length; i++)
            {
                var t = ps[i].ParameterType;
                switch (kinds[i][0])
                {
                    case 'Z': if (t != typeof(bool)) return false; break;
                    case 'I': if (t != typeof(int)) return false; break;
                    case 'J': if (t != typeof(long)) return false; break;
                    case 'F': if (t != typeof(float)) return false; break;
                    case 'D': if (t != typeof(double)) return false; break;
                    default: if (t.IsValueType) return false; break;
                }
            }
            return true;
        }

        /// <summary>The parameter types of a JNI signature, one descriptor each: "I", "Landroid/view/View;", "[I".</summary>
        static List<string> Parameters(string signature)
        {
            var result = new List<string>();
            int i = 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                i++;
                result.Add(signature.Substring(start, i - start));
            }
            return result;
        }

        /// <summary>The object a handle stands for: the Java instance, else the Android object (views, cursors, strings).</summary>
        internal static object Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            return (object)InstanceOf(handle) ?? Java.Lang.Object.PeerOf(handle);
        }

        internal static IntPtr HandleOf(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is JavaInstance)
                return ((JavaInstance)value).Handle;
            if (value is IJavaObject)
                return ((IJavaObject)value).Handle;
            if (value is string)
                return NewString((string)value);
            if (value is Array)
                return Local((Java.Lang.Object)Activator.CreateInstance(typeof(JavaArray<>).MakeGenericType(value.GetType().GetElementType()), InstanceMembers, null, new[] { value }, null));
            throw new ArgumentException("no Java value: " + value.GetType());
        }

        /// <summary>A Java value as the C# type a method takes: a bound object's Java instance or its Android peer.</summary>
        internal static object Coerce(object value, Type want)
        {
            if (value == null)
                return want.IsValueType ? Activator.CreateInstance(want) : null;
            if (want.IsInstanceOfType(value))
                return value;
            var j = value as JavaInstance;
            if (j != null && want.IsInstanceOfType(j.Peer))
                return j.Peer;
            if (value is Java.Lang.Object)
            {
                var instance = InstanceOf(((Java.Lang.Object)value).Handle);
                if (instance != null && want.IsInstanceOfType(instance))
                    return instance;
            }
            if (value is IJavaArray && want.IsArray)
                return ((IJavaArray)value).Items;
            if (want == typeof(string))
                return value.ToString();
            if (want.IsPrimitive && value is IConvertible)
                return Convert.ChangeType(value, want);
            throw new InvalidCastException("Unable to convert instance of type '" + value.GetType() + "' to type '" + want + "'.");
        }
    }

    public struct JValue
    {
        internal readonly object Value;

        public static JValue Zero = new JValue(IntPtr.Zero);

        public JValue(bool value) { Value = value; }
        public JValue(sbyte value) { Value = value; }
        public JValue(char value) { Value = value; }
        public JValue(short value) { Value = value; }
        public JValue(int value) { Value = value; }
        public JValue(long value) { Value = value; }
        public JValue(float value) { Value = value; }
        public JValue(double value) { Value = value; }
        public JValue(IntPtr value) { Value = value; }
        public JValue(IJavaObject value) { Value = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>The delegate Java calls through; on the stand-in, the delegate itself.</summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException("dlg");
            return dlg;
        }
    }

    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        /// <summary>The managed type name of a Java type from "java/type:Managed.Type, Assembly" mappings.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var m = mappings.FirstOrDefault(x => x.StartsWith(javaType + ":", StringComparison.Ordinal));
            return m == null ? null : m.Substring(javaType.Length + 1);
        }
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }
    }

    interface IJavaArray
    {
        Array Items { get; }
    }

    /// <summary>A Java array: the stand-in keeps the C# array itself, so a Java method's writes show through.</summary>
    public sealed class JavaArray<T> : Java.Lang.Object, IList<T>, IJavaArray
    {
        readonly T[] items;

        internal JavaArray(T[] items) { this.items = items; }

        Array IJavaArray.Items { get { return items; } }

        public static JavaArray<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<JavaArray<T>>(handle, transfer);
        }

        public T this[int index] { get { return items[index]; } set { items[index] = value; } }
        public int Count { get { return items.Length; } }
        public bool IsReadOnly { get { return false; } }
        public int IndexOf(T item) { return Array.IndexOf(items, item); }
        public bool Contains(T item) { return IndexOf(item) >= 0; }
        public void CopyTo(T[] array, int arrayIndex) { items.CopyTo(array, arrayIndex); }
        public IEnumerator<T> GetEnumerator() { return ((IEnumerable<T>)items).GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
        public void Add(T item) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public void Insert(int index, T item) { throw new NotSupportedException(); }
        public bool Remove(T item) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
    }
}
