// Stand-in of Android.Views.LayoutInflater: reads a layout file of the app (res folder and Resource class as
// registered in Android.Runtime.AppResources) and builds its views: Android widgets by tag, the app's own
// views and bound Java views by full class name, "@+id/x" as Resource.Id.x.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        public interface IFactory : IJavaObject
        {
            View OnCreateView(string name, Context context, IAttributeSet attrs);
        }

        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();

        protected LayoutInflater(Context context)
        {
            Context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public Context Context { get; private set; }

        /// <summary>Asked first for each tag; else the context, when it is a factory (as an activity is for fragments).</summary>
        public IFactory Factory { get; set; }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string file = AppResources.LayoutFile(resource);
            if (file == null)
                throw new InflateException(string.Format("Resource ID #0x{0:x} is no layout of {1}", resource, AppResources.ResourceClass));
            var top = XDocument.Load(file).Root;
            if (top.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(root, top);
                return root;
            }
            var view = CreateView(top);
            AddChildren(view, top);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void AddChildren(View parent, XElement element)
        {
            foreach (var e in element.Elements())
            {
                var group = parent as ViewGroup;
                if (group == null)
                    throw new InflateException(parent.GetType().Name + " cannot hold the child view " + e.Name.LocalName);
                if (e.Name.LocalName == "requestFocus")
                {
                    parent.RequestFocus();
                    continue;
                }
                View child;
                if (e.Name.LocalName == "include")
                {
                    child = Inflate(AppResources.Resolve((string)e.Attribute("layout")), group, false);
                    int id = AppResources.Resolve((string)e.Attribute(XName.Get("id", AppResources.AndroidNamespace)));
                    if (id != 0)
                        child.Id = id;
                }
                else
                {
                    child = CreateView(e);
                    AddChildren(child, e);
                }
                group.AddView(child);
            }
        }

        View CreateView(XElement e)
        {
            string name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            var attrs = new XmlAttributeSet(e);
            var factory = Factory ?? Context as IFactory;
            var made = factory == null ? null : factory.OnCreateView(name, Context, attrs);
            if (made != null)
                return made;
            var type = ViewType(name);
            if (type == null)
                throw new InflateException("Binary XML file: Error inflating class " + name);
            try
            {
                var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                if (withAttrs != null)
                    return (View)withAttrs.Invoke(new object[] { Context, attrs });
                var view = (View)Activator.CreateInstance(type, Context);
                view.Init(Context, attrs);
                return view;
            }
            catch (TargetInvocationException ex)
            {
                throw new InflateException("Binary XML file: Error inflating class " + name + ": " + ex.InnerException.Message);
            }
        }

        /// <summary>The view class a tag names: an Android widget, the app's own view, or a bound Java view.</summary>
        static Type ViewType(string name)
        {
            lock (viewTypes)
            {
                Type t;
                if (!viewTypes.TryGetValue(name, out t))
                {
                    t = FindViewType(name, AppDomain.CurrentDomain.GetAssemblies());
                    if (t == null)
                    {
                        foreach (var a in AppDomain.CurrentDomain.GetAssemblies().ToList())
                            foreach (var r in a.GetReferencedAssemblies())
                                try { Assembly.Load(r); } catch (System.IO.IOException) { }
                        t = FindViewType(name, AppDomain.CurrentDomain.GetAssemblies());
                    }
                    viewTypes[name] = t;
                }
                return t;
            }
        }

        static Type FindViewType(string name, Assembly[] assemblies)
        {
            string javaName = name.Replace('.', '/');
            foreach (var a in assemblies)
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(x => x != null).ToArray(); }
                foreach (var t in types)
                {
                    if (!typeof(View).IsAssignableFrom(t) || t.IsAbstract)
                        continue;
                    if (name.IndexOf('.') < 0 ? t.Namespace != null && t.Namespace.StartsWith("Android.") && t.Name == name && t.Assembly == typeof(View).Assembly
                        : string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase)
                          || t.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().Any(r => r.Name == javaName))
                        return t;
                }
            }
            return null;
        }

        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly List<XAttribute> attributes;

            public XmlAttributeSet(XElement e)
            {
                attributes = e.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
            }

            public int AttributeCount { get { return attributes.Count; } }
            public string GetAttributeName(int index) { return attributes[index].Name.LocalName; }
            public string GetAttributeValue(int index) { return attributes[index].Value; }

            public string GetAttributeValue(string namespaceUri, string name)
            {
                var a = attributes.FirstOrDefault(x => x.Name.LocalName == name && x.Name.NamespaceName == (namespaceUri ?? ""));
                return a == null ? null : a.Value;
            }

            public int GetAttributeResourceValue(string namespaceUri, string attribute, int defaultValue)
            {
                int id = AppResources.Resolve(GetAttributeValue(namespaceUri, attribute));
                return id != 0 ? id : defaultValue;
            }

            public int GetAttributeIntValue(string namespaceUri, string attribute, int defaultValue)
            {
                int v;
                return int.TryParse(GetAttributeValue(namespaceUri, attribute), out v) ? v : defaultValue;
            }

            public bool GetAttributeBooleanValue(string namespaceUri, string attribute, bool defaultValue)
            {
                bool v;
                return bool.TryParse(GetAttributeValue(namespaceUri, attribute), out v) ? v : defaultValue;
            }
        }
    }
}
