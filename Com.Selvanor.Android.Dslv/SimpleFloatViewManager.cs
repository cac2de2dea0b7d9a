/*
 * Exposes the Java class SimpleFloatViewManager to .NET as an IFloatViewManager for
 * DragSortListView. Each of its four Java methods gets a public virtual wrapper that looks up its
 * JNI method ID on first call, caches it, and then calls into Java on the instance's Handle. Each
 * method also gets a static n_ callback, handed out as a cached delegate by the getter named in
 * its Register attribute, so that Java can call back into managed overrides. All lookups share the
 * class reference cached in java_class_handle. The wrappers call through Handle, so they rely on
 * the Java peer that a constructor sets up.
 */
using System;
using Android.Runtime;

namespace Com.Selvanor.Android.Dslv
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='SimpleFloatViewManager']"
    [global::Android.Runtime.Register ("com/selvanor/android/dslv/SimpleFloatViewManager", DoNotGenerateAcw=true)]
    public class SimpleFloatViewManager : global::Java.Lang.Object, global::Com.Selvanor.Android.Dslv.DragSortListView.IFloatViewManager {
        /// <summary>
        /// Used to wrap an existing Java object: javaReference is that object's handle, and
        /// transfer says whether this wrapper takes over the reference.
        /// </summary>
        protected SimpleFloatViewManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='SimpleFloatViewManager']/constructor[@name='SimpleFloatViewManager' and count(parameter)=1 and parameter[1][@type='android.widget.ListView']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/widget/ListView;)V", "")]
        public SimpleFloatViewManager (global::Android.Widget.ListView p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java peer exists, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the runtime creates an instance of the subclass's own Java
            // type, so Java calls to overridden methods come back to the subclass. SetHandle
            // adopts the local reference that comes back.
            if (GetType () != typeof (SimpleFloatViewManager)) {
                SetHandle (
                        global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Landroid/widget/ListView;)V", new JValue (p0)),
                        JniHandleOwnership.TransferLocalRef);
                return;
            }

            // Only the exact type reaches this point. The constructor ID is looked up once and
            // reused for every later instance.
            if (id_ctor_Landroid_widget_ListView_ == IntPtr.Zero)
                id_ctor_Landroid_widget_ListView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/widget/ListView;)V");
            // TransferLocalRef lets the wrapper take over the new object's local reference, so the
            // caller does not release it separately.
            SetHandle (
                    global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Landroid_widget_ListView_, new JValue (p0)),
                    JniHandleOwnership.TransferLocalRef);
        }
    
        /// <summary>
        /// Holds the Java class reference and is zero until class_ref is first read, when FindClass
        /// fills it. The new modifier hides the base class members of the same names, so lookups in
        /// this class resolve against this Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/selvanor/android/dslv/SimpleFloatViewManager", ref java_class_handle);
            }
        }
    
        /// <summary>
        /// ThresholdClass and ThresholdType mark where the binding stops. Each wrapper compares the
        /// runtime type against ThresholdType to choose between virtual and nonvirtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
    
        protected override global::System.Type ThresholdType {
            get { return typeof (SimpleFloatViewManager); }
        }
    
        /// <summary>
        /// Stays zero until the first direct construction of SimpleFloatViewManager.
        /// </summary>
        static IntPtr id_ctor_Landroid_widget_ListView_;
        #pragma warning restore 0169
    
        /// <summary>
        /// The delegate Java invokes for onCreateFloatView. It is built once on first request and
        /// cached, so every later request returns the same instance.
        /// </summary>
        static Delegate cb_onCreateFloatView_I;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on OnCreateFloatView names this getter. That is how the runtime
        /// finds the callback when a managed subclass overrides the method.
        /// </summary>
        static Delegate GetOnCreateFloatView_IHandler ()
        {
            if (cb_onCreateFloatView_I == null)
                cb_onCreateFloatView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OnCreateFloatView_I);
            return cb_onCreateFloatView_I;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed object behind native__this without taking
        /// ownership of the reference, then calls the virtual OnCreateFloatView so that any
        /// override runs. Finally it converts the returned View into a local JNI reference for the
        /// Java caller.
        /// </summary>
        static IntPtr n_OnCreateFloatView_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager> (native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnCreateFloatView (p0));
        }
#pragma warning restore 0169

        static IntPtr id_onCreateFloatView_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='SimpleFloatViewManager']/method[@name='onCreateFloatView' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("onCreateFloatView", "(I)Landroid/view/View;", "GetOnCreateFloatView_IHandler")]
        public virtual unsafe global::Android.Views.View OnCreateFloatView (int p0)
        {
            // The method ID is looked up against class_ref rather than the subclass, and the
            // static field keeps it for all later calls.
            if (id_onCreateFloatView_I == IntPtr.Zero)
                id_onCreateFloatView_I = JNIEnv.GetMethodID (class_ref, "onCreateFloatView", "(I)Landroid/view/View;");

            // When the object is exactly this type, a normal virtual call is made. For a managed
            // subclass the call is nonvirtual on ThresholdClass, so a subclass that calls base
            // reaches the Java implementation instead of re-entering its own override. The
            // returned local reference is handed to GetObject to own.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_onCreateFloatView_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_onCreateFloatView_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
        }
    
        /// <summary>
        /// Cached callback delegate for onDestroyFloatView, created by the getter below on first
        /// use.
        /// </summary>
        static Delegate cb_onDestroyFloatView_Landroid_view_View_;
#pragma warning disable 0169
        static Delegate GetOnDestroyFloatView_Landroid_view_View_Handler ()
        {
            if (cb_onDestroyFloatView_Landroid_view_View_ == null)
                cb_onDestroyFloatView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDestroyFloatView_Landroid_view_View_);
            return cb_onDestroyFloatView_Landroid_view_View_;
        }

        /// <summary>
        /// Both the receiver and the View argument are wrapped with DoNotTransfer, because those
        /// references belong to the Java caller.
        /// </summary>
        static void n_OnDestroyFloatView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager> (native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnDestroyFloatView (p0);
        }
#pragma warning restore 0169

        static IntPtr id_onDestroyFloatView_Landroid_view_View_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='SimpleFloatViewManager']/method[@name='onDestroyFloatView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [global::Android.Runtime.Register ("onDestroyFloatView", "(Landroid/view/View;)V", "GetOnDestroyFloatView_Landroid_view_View_Handler")]
        public virtual unsafe void OnDestroyFloatView (global::Android.Views.View p0)
        {
            if (id_onDestroyFloatView_Landroid_view_View_ == IntPtr.Zero)
                id_onDestroyFloatView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onDestroyFloatView", "(Landroid/view/View;)V");

            // Follows the same dispatch rule as OnCreateFloatView. The View is passed to Java
            // wrapped in a JValue.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_onDestroyFloatView_Landroid_view_View_, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_onDestroyFloatView_Landroid_view_View_, new JValue (p0));
        }
    
        /// <summary>
        /// Cached callback for onDragFloatView, which carries a View and two Point arguments.
        /// </summary>
        static Delegate cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_;
#pragma warning disable 0169
        static Delegate GetOnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_Handler ()
        {
            if (cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ == null)
                cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_);
            return cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_;
        }

        /// <summary>
        /// Unwraps all three arguments before calling the virtual method, each without taking
        /// ownership of Java's references, so an override sees ordinary managed View and Point
        /// objects.
        /// </summary>
        static void n_OnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager> (native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Point p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Point p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.OnDragFloatView (p0, p1, p2);
        }
#pragma warning restore 0169

        static IntPtr id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='SimpleFloatViewManager']/method[@name='onDragFloatView' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.graphics.Point'] and parameter[3][@type='android.graphics.Point']]"
        [global::Android.Runtime.Register ("onDragFloatView", "(Landroid/view/View;Landroid/graphics/Point;Landroid/graphics/Point;)V", "GetOnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_Handler")]
        public virtual unsafe void OnDragFloatView (global::Android.Views.View p0, global::Android.Graphics.Point p1, global::Android.Graphics.Point p2)
        {
            if (id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ == IntPtr.Zero)
                id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ = JNIEnv.GetMethodID (class_ref, "onDragFloatView", "(Landroid/view/View;Landroid/graphics/Point;Landroid/graphics/Point;)V");

            // Arguments are passed in declaration order, matching the JNI signature of View,
            // Point, Point. A different order would hand Java mismatched types.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_, new JValue (p0), new JValue (p1), new JValue (p2));
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_, new JValue (p0), new JValue (p1), new JValue (p2));
        }
    
        /// <summary>
        /// Cached callback for setBackgroundColor, created on first request like the others.
        /// </summary>
        static Delegate cb_setBackgroundColor_I;
#pragma warning disable 0169
        static Delegate GetSetBackgroundColor_IHandler ()
        {
            if (cb_setBackgroundColor_I == null)
                cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundColor_I);
            return cb_setBackgroundColor_I;
        }

        /// <summary>
        /// The int arrives as a plain JNI int and is passed straight through, so only the receiver
        /// needs unwrapping.
        /// </summary>
        static void n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.SimpleFloatViewManager> (native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetBackgroundColor (p0);
        }
#pragma warning restore 0169

        static IntPtr id_setBackgroundColor_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='SimpleFloatViewManager']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler")]
        public virtual unsafe void SetBackgroundColor (int p0)
        {
            if (id_setBackgroundColor_I == IntPtr.Zero)
                id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");

            // The int is wrapped in a JValue and goes through the same virtual-or-nonvirtual
            // choice as the other wrappers.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setBackgroundColor_I, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setBackgroundColor_I, new JValue (p0));
        }
    
    }
}
