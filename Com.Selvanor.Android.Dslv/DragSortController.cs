/*
 * Lets C# and Java call each other on a Java drag-and-sort controller class through JNI. C# calls
 * go through a public member, which gets a Java method ID from MethodId and invokes it with
 * CallInt, CallBoolean or CallVoid. Those helpers make a virtual or a nonvirtual JNI call
 * depending on whether the runtime type is exactly this class or a C# subclass. Java calls arrive
 * at the static n_ methods, whose delegates come from the Get...Handler methods named in the
 * Register attributes. The n_ methods find the managed peer and forward to the same public virtual
 * member, so a C# override receives the call. Method IDs, callback delegates and the class
 * reference sit in static fields that are filled on first use and shared by every instance.
 */
using Android.Runtime;
using Android.Views;
using System;

namespace Com.Selvanor.Android.Dslv
{
    /// <summary>
    /// Register ties this type to the Java class with that JNI name; DoNotGenerateAcw tells the
    /// build not to create a Java wrapper class for this type, because the Java class it binds
    /// already exists.
    /// </summary>
    [Register("com/selvanor/android/dslv/DragSortController", DoNotGenerateAcw = true)]
    public class DragSortController : SimpleFloatViewManager, GestureDetector.IOnGestureListener, View.IOnTouchListener
    {
        /// <summary>
        /// Each Register on a constant names the Java static field it mirrors; the value is written
        /// here as a C# const, so it is fixed when this assembly is built.
        /// </summary>
        [Register("CLICK_REMOVE")]
        public const int ClickRemove = 0;

        [Register("FLING_REMOVE")]
        public const int FlingRemove = 1;

        [Register("MISS")]
        public const int Miss = -1;

        /// <summary>
        /// OnDrag has the same value as FlingRemove, so an int equal to 1 does not by itself show
        /// which of the two was meant.
        /// </summary>
        [Register("ON_DRAG")]
        public const int OnDrag = 1;

        /// <summary>
        /// Global reference to the Java class, written by FindClass inside class_ref on first
        /// access and reused afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// One constructor ID per Java constructor overload; each stays zero until that overload
        /// first runs for an object whose type is exactly DragSortController, since subclasses are
        /// created by another path.
        /// </summary>
        private static IntPtr id_ctor_Lcom_selvanor_android_dslv_DragSortListView_III;
        private static IntPtr id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIII;
        private static IntPtr id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIIII;
        private static IntPtr id_ctor_Lcom_selvanor_android_dslv_DragSortListView_;

        /// <summary>
        /// For each Java method there is a cb_ delegate, which is the Java-to-C# callback built by
        /// its handler, and an id_ method ID for C#-to-Java calls; both start empty and are filled
        /// on first use.
        /// </summary>
        private static Delegate cb_getDragInitMode;
        private static Delegate cb_setDragInitMode_I;
        private static IntPtr id_getDragInitMode;
        private static IntPtr id_setDragInitMode_I;

        private static Delegate cb_isRemoveEnabled;
        private static Delegate cb_setRemoveEnabled_Z;
        private static IntPtr id_isRemoveEnabled;
        private static IntPtr id_setRemoveEnabled_Z;

        private static Delegate cb_getRemoveMode;
        private static Delegate cb_setRemoveMode_I;
        private static IntPtr id_getRemoveMode;
        private static IntPtr id_setRemoveMode_I;

        private static Delegate cb_isSortEnabled;
        private static Delegate cb_setSortEnabled_Z;
        private static IntPtr id_isSortEnabled;
        private static IntPtr id_setSortEnabled_Z;

        private static Delegate cb_dragHandleHitPosition_Landroid_view_MotionEvent_;
        private static IntPtr id_dragHandleHitPosition_Landroid_view_MotionEvent_;

        private static Delegate cb_flingHandleHitPosition_Landroid_view_MotionEvent_;
        private static IntPtr id_flingHandleHitPosition_Landroid_view_MotionEvent_;

        private static Delegate cb_onDown_Landroid_view_MotionEvent_;
        private static IntPtr id_onDown_Landroid_view_MotionEvent_;

        /// <summary>
        /// onFling has only a method ID and no callback delegate, because its Register attribute
        /// names no handler.
        /// </summary>
        private static IntPtr id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;

        private static Delegate cb_onLongPress_Landroid_view_MotionEvent_;
        private static IntPtr id_onLongPress_Landroid_view_MotionEvent_;

        private static Delegate cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
        private static IntPtr id_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;

        private static Delegate cb_onShowPress_Landroid_view_MotionEvent_;
        private static IntPtr id_onShowPress_Landroid_view_MotionEvent_;

        private static Delegate cb_onSingleTapUp_Landroid_view_MotionEvent_;
        private static IntPtr id_onSingleTapUp_Landroid_view_MotionEvent_;

        private static Delegate cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        private static IntPtr id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;

        private static Delegate cb_setClickRemoveId_I;
        private static IntPtr id_setClickRemoveId_I;

        private static Delegate cb_setDragHandleId_I;
        private static IntPtr id_setDragHandleId_I;

        private static Delegate cb_setFlingHandleId_I;
        private static IntPtr id_setFlingHandleId_I;

        private static Delegate cb_startDrag_III;
        private static IntPtr id_startDrag_III;

        private static Delegate cb_startDragPosition_Landroid_view_MotionEvent_;
        private static IntPtr id_startDragPosition_Landroid_view_MotionEvent_;

        private static Delegate cb_startFlingPosition_Landroid_view_MotionEvent_;
        private static IntPtr id_startFlingPosition_Landroid_view_MotionEvent_;

        private static Delegate cb_viewIdHitPosition_Landroid_view_MotionEvent_I;
        private static IntPtr id_viewIdHitPosition_Landroid_view_MotionEvent_I;

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this peer takes ownership of the reference or only borrows it.
        /// </summary>
        protected DragSortController(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object from the list and three ints, passed in the order p0 to p3 to
        /// the matching Java constructor. The base call starts with no handle, so this body decides
        /// how the Java side gets created.
        /// </summary>
        [Register(".ctor", "(Lcom/selvanor/android/dslv/DragSortListView;III)V", "")]
        public DragSortController(DragSortListView p0, int p1, int p2, int p3)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached to this peer; creating
            // another would replace it, so the constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;

            // JNI descriptor: one DragSortListView object followed by three ints (I), returning
            // void (V). It has to match a Java constructor exactly, or the lookup fails.
            const string signature = "(Lcom/selvanor/android/dslv/DragSortListView;III)V";
            // Arguments are wrapped as JValue in parameter order, and that order has to agree with
            // the descriptor.
            JValue[] args = { new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3) };

            // A C# subclass has its own Java wrapper class, so the object is created from that
            // class, which CreateInstance resolves from the runtime type. Building a plain Java
            // DragSortController instead would leave the subclass's overrides unreachable from
            // Java.
            if (GetType() != typeof(DragSortController))
            {
                // TransferLocalRef hands the local reference returned by JNI to this peer, which
                // takes ownership of it.
                SetHandle(JNIEnv.CreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
                return;
            }

            // The constructor ID is looked up on the first direct construction and reused after
            // that.
            if (id_ctor_Lcom_selvanor_android_dslv_DragSortListView_III == IntPtr.Zero)
                id_ctor_Lcom_selvanor_android_dslv_DragSortListView_III = JNIEnv.GetMethodID(class_ref, "<init>", signature);

            // NewObject runs the Java constructor on the bound class itself, not on a subclass
            // wrapper.
            SetHandle(JNIEnv.NewObject(class_ref, id_ctor_Lcom_selvanor_android_dslv_DragSortListView_III, args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same creation path as the three-int overload, with a fourth int p4 appended to the
        /// arguments and the descriptor.
        /// </summary>
        [Register(".ctor", "(Lcom/selvanor/android/dslv/DragSortListView;IIII)V", "")]
        public DragSortController(DragSortListView p0, int p1, int p2, int p3, int p4)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Lcom/selvanor/android/dslv/DragSortListView;IIII)V";
            JValue[] args = { new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3), new JValue(p4) };

            if (GetType() != typeof(DragSortController))
            {
                SetHandle(JNIEnv.CreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
                return;
            }

            // Each overload keeps its own cache field, because each descriptor resolves to a
            // different constructor ID.
            if (id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIII == IntPtr.Zero)
                id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIII = JNIEnv.GetMethodID(class_ref, "<init>", signature);

            SetHandle(JNIEnv.NewObject(class_ref, id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIII, args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same creation path again with five ints, p1 to p5, after the list; the descriptor is
        /// (DragSortListView;IIIII)V.
        /// </summary>
        [Register(".ctor", "(Lcom/selvanor/android/dslv/DragSortListView;IIIII)V", "")]
        public DragSortController(DragSortListView p0, int p1, int p2, int p3, int p4, int p5)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Lcom/selvanor/android/dslv/DragSortListView;IIIII)V";
            JValue[] args = { new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3), new JValue(p4), new JValue(p5) };

            if (GetType() != typeof(DragSortController))
            {
                SetHandle(JNIEnv.CreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
                return;
            }

            if (id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIIII == IntPtr.Zero)
                id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIIII = JNIEnv.GetMethodID(class_ref, "<init>", signature);

            SetHandle(JNIEnv.NewObject(class_ref, id_ctor_Lcom_selvanor_android_dslv_DragSortListView_IIIII, args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Overload that takes only the list; its descriptor carries one object argument and no
        /// ints.
        /// </summary>
        [Register(".ctor", "(Lcom/selvanor/android/dslv/DragSortListView;)V", "")]
        public DragSortController(DragSortListView p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Lcom/selvanor/android/dslv/DragSortListView;)V";
            JValue[] args = { new JValue(p0) };

            if (GetType() != typeof(DragSortController))
            {
                SetHandle(JNIEnv.CreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
                return;
            }

            // Cached separately from the int-taking overloads for the same reason as above.
            if (id_ctor_Lcom_selvanor_android_dslv_DragSortListView_ == IntPtr.Zero)
                id_ctor_Lcom_selvanor_android_dslv_DragSortListView_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);

            SetHandle(JNIEnv.NewObject(class_ref, id_ctor_Lcom_selvanor_android_dslv_DragSortListView_, args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Resolves the Java class by its slash-separated name. FindClass stores the result in
        /// java_class_handle on the first call and returns the stored value on later calls. Every
        /// method-ID lookup in this class goes through here.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/selvanor/android/dslv/DragSortController", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where the bound Java class ends and managed
        /// subclasses begin; the Call helpers compare against them.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(DragSortController); }
        }

        /// <summary>
        /// Finds the managed peer for the Java this reference passed into a callback. DoNotTransfer
        /// is used because that reference belongs to the JNI call frame and must not be released by
        /// the peer.
        /// </summary>
        private static DragSortController GetController(IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<DragSortController>(native__this, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Same lookup for callback arguments such as MotionEvent or View, returned as type T and
        /// also borrowed without taking ownership.
        /// </summary>
        private static T GetArgument<T>(IntPtr handle) where T : class, IJavaObject
        {
            return Java.Lang.Object.GetObject<T>(handle, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// True only when the object's runtime type is exactly DragSortController and not a
        /// subclass.
        /// </summary>
        private bool IsBoundType
        {
            get { return GetType() == ThresholdType; }
        }

        /// <summary>
        /// For the bound type, a normal virtual call is made so that Java-side overrides still run.
        /// For a C# subclass, the call is made nonvirtually against DragSortController's Java
        /// class. The subclass's Java wrapper overrides the method and forwards it to C#, so a
        /// virtual call made from an override's base call would come straight back into that
        /// override and recurse without end.
        /// </summary>
        private int CallInt(IntPtr methodId, params JValue[] args)
        {
            return IsBoundType
                ? JNIEnv.CallIntMethod(Handle, methodId, args)
                : JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, methodId, args);
        }

        /// <summary>
        /// Boolean version of CallInt, with the same choice between a virtual and a nonvirtual
        /// call.
        /// </summary>
        private bool CallBoolean(IntPtr methodId, params JValue[] args)
        {
            return IsBoundType
                ? JNIEnv.CallBooleanMethod(Handle, methodId, args)
                : JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, methodId, args);
        }

        /// <summary>
        /// Void version, used by setters and by methods whose descriptor ends in V.
        /// </summary>
        private void CallVoid(IntPtr methodId, params JValue[] args)
        {
            if (IsBoundType)
                JNIEnv.CallVoidMethod(Handle, methodId, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, methodId, args);
        }

        /// <summary>
        /// Returns the cached method ID, looking it up by name and descriptor only when the cache
        /// is still zero. The cache is passed by ref so the static field itself gets filled.
        /// Example: the first read of DragInitMode fetches the ID for getDragInitMode ()I, and
        /// later reads use the stored value with no JNI lookup.
        /// </summary>
        private static IntPtr MethodId(ref IntPtr cache, string name, string signature)
        {
            if (cache == IntPtr.Zero)
                cache = JNIEnv.GetMethodID(class_ref, name, signature);
            return cache;
        }

        // DragInitMode

        private static Delegate GetGetDragInitModeHandler()
        {
            // The runtime calls this handler, named as a string in the getter's Register
            // attribute, when it binds native methods for a subclass. The delegate is built once
            // and kept in a static field, so it stays reachable while Java may call it.
            if (cb_getDragInitMode == null)
                cb_getDragInitMode = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetDragInitMode));
            return cb_getDragInitMode;
        }

        /// <summary>
        /// Entry point when Java calls getDragInitMode on a subclass wrapper. jnienv is not used;
        /// native__this is mapped to its peer and the property is read, so a C# override answers.
        /// </summary>
        private static int n_GetDragInitMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetController(native__this).DragInitMode;
        }

        private static Delegate GetSetDragInitMode_IHandler()
        {
            if (cb_setDragInitMode_I == null)
                cb_setDragInitMode_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetDragInitMode_I));
            return cb_setDragInitMode_I;
        }

        /// <summary>
        /// The int from Java is assigned through the property setter, so an override of the setter
        /// receives it.
        /// </summary>
        private static void n_SetDragInitMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            GetController(native__this).DragInitMode = p0;
        }

        /// <summary>
        /// The get and set accessors each carry their own Register, so each maps to its own Java
        /// method and handler and can be reached from Java on its own.
        /// </summary>
        public virtual int DragInitMode
        {
            [Register("getDragInitMode", "()I", "GetGetDragInitModeHandler")]
            get
            {
                return CallInt(MethodId(ref id_getDragInitMode, "getDragInitMode", "()I"));
            }
            [Register("setDragInitMode", "(I)V", "GetSetDragInitMode_IHandler")]
            set
            {
                // value is passed as the only int argument of setDragInitMode, whose descriptor is
                // (I)V.
                CallVoid(MethodId(ref id_setDragInitMode_I, "setDragInitMode", "(I)V"), new JValue(value));
            }
        }

        // RemoveEnabled

        private static Delegate GetIsRemoveEnabledHandler()
        {
            if (cb_isRemoveEnabled == null)
                cb_isRemoveEnabled = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsRemoveEnabled));
            return cb_isRemoveEnabled;
        }

        /// <summary>
        /// A Java boolean (Z) arrives here as a C# bool and is answered from the property, so an
        /// override's value goes back to Java.
        /// </summary>
        private static bool n_IsRemoveEnabled(IntPtr jnienv, IntPtr native__this)
        {
            return GetController(native__this).RemoveEnabled;
        }

        private static Delegate GetSetRemoveEnabled_ZHandler()
        {
            if (cb_setRemoveEnabled_Z == null)
                cb_setRemoveEnabled_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetRemoveEnabled_Z));
            return cb_setRemoveEnabled_Z;
        }

        private static void n_SetRemoveEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetController(native__this).RemoveEnabled = p0;
        }

        /// <summary>
        /// Bridges the Java isRemoveEnabled/setRemoveEnabled pair the same way DragInitMode bridges
        /// its getter and setter.
        /// </summary>
        public virtual bool RemoveEnabled
        {
            [Register("isRemoveEnabled", "()Z", "GetIsRemoveEnabledHandler")]
            get
            {
                // The ()Z descriptor means no arguments and a boolean result, so the value is read
                // with CallBoolean.
                return CallBoolean(MethodId(ref id_isRemoveEnabled, "isRemoveEnabled", "()Z"));
            }
            [Register("setRemoveEnabled", "(Z)V", "GetSetRemoveEnabled_ZHandler")]
            set
            {
                // The bool is passed as the single Z argument.
                CallVoid(MethodId(ref id_setRemoveEnabled_Z, "setRemoveEnabled", "(Z)V"), new JValue(value));
            }
        }

        // RemoveMode

        private static Delegate GetGetRemoveModeHandler()
        {
            if (cb_getRemoveMode == null)
                cb_getRemoveMode = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetRemoveMode));
            return cb_getRemoveMode;
        }

        private static int n_GetRemoveMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetController(native__this).RemoveMode;
        }

        private static Delegate GetSetRemoveMode_IHandler()
        {
            if (cb_setRemoveMode_I == null)
                cb_setRemoveMode_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetRemoveMode_I));
            return cb_setRemoveMode_I;
        }

        /// <summary>
        /// Writes through the property so a C# override of RemoveMode sees values set from Java.
        /// </summary>
        private static void n_SetRemoveMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            GetController(native__this).RemoveMode = p0;
        }

        public virtual int RemoveMode
        {
            [Register("getRemoveMode", "()I", "GetGetRemoveModeHandler")]
            get
            {
                return CallInt(MethodId(ref id_getRemoveMode, "getRemoveMode", "()I"));
            }
            [Register("setRemoveMode", "(I)V", "GetSetRemoveMode_IHandler")]
            set
            {
                CallVoid(MethodId(ref id_setRemoveMode_I, "setRemoveMode", "(I)V"), new JValue(value));
            }
        }

        // SortEnabled

        private static Delegate GetIsSortEnabledHandler()
        {
            if (cb_isSortEnabled == null)
                cb_isSortEnabled = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsSortEnabled));
            return cb_isSortEnabled;
        }

        private static bool n_IsSortEnabled(IntPtr jnienv, IntPtr native__this)
        {
            return GetController(native__this).SortEnabled;
        }

        private static Delegate GetSetSortEnabled_ZHandler()
        {
            if (cb_setSortEnabled_Z == null)
                cb_setSortEnabled_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetSortEnabled_Z));
            return cb_setSortEnabled_Z;
        }

        /// <summary>
        /// Java setSortEnabled calls land here and go through the possibly overridden setter.
        /// </summary>
        private static void n_SetSortEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetController(native__this).SortEnabled = p0;
        }

        public virtual bool SortEnabled
        {
            [Register("isSortEnabled", "()Z", "GetIsSortEnabledHandler")]
            get
            {
                // Read with CallBoolean, because isSortEnabled returns Z.
                return CallBoolean(MethodId(ref id_isSortEnabled, "isSortEnabled", "()Z"));
            }
            [Register("setSortEnabled", "(Z)V", "GetSetSortEnabled_ZHandler")]
            set
            {
                CallVoid(MethodId(ref id_setSortEnabled_Z, "setSortEnabled", "(Z)V"), new JValue(value));
            }
        }

        // dragHandleHitPosition

        private static Delegate GetDragHandleHitPosition_Landroid_view_MotionEvent_Handler()
        {
            if (cb_dragHandleHitPosition_Landroid_view_MotionEvent_ == null)
                cb_dragHandleHitPosition_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_DragHandleHitPosition_Landroid_view_MotionEvent_));
            return cb_dragHandleHitPosition_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// The MotionEvent handle is borrowed from the Java call and wrapped without taking
        /// ownership, and then the virtual method is invoked.
        /// </summary>
        private static int n_DragHandleHitPosition_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            return GetController(native__this).DragHandleHitPosition(GetArgument<MotionEvent>(native_p0));
        }

        [Register("dragHandleHitPosition", "(Landroid/view/MotionEvent;)I", "GetDragHandleHitPosition_Landroid_view_MotionEvent_Handler")]
        public virtual int DragHandleHitPosition(MotionEvent p0)
        {
            // The event goes in as one object argument, and the int result is read with CallInt.
            return CallInt(MethodId(ref id_dragHandleHitPosition_Landroid_view_MotionEvent_, "dragHandleHitPosition", "(Landroid/view/MotionEvent;)I"), new JValue(p0));
        }

        // flingHandleHitPosition

        private static Delegate GetFlingHandleHitPosition_Landroid_view_MotionEvent_Handler()
        {
            if (cb_flingHandleHitPosition_Landroid_view_MotionEvent_ == null)
                cb_flingHandleHitPosition_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_FlingHandleHitPosition_Landroid_view_MotionEvent_));
            return cb_flingHandleHitPosition_Landroid_view_MotionEvent_;
        }

        private static int n_FlingHandleHitPosition_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Forwards to FlingHandleHitPosition in the same way as the drag-handle callback
            // above.
            return GetController(native__this).FlingHandleHitPosition(GetArgument<MotionEvent>(native_p0));
        }

        [Register("flingHandleHitPosition", "(Landroid/view/MotionEvent;)I", "GetFlingHandleHitPosition_Landroid_view_MotionEvent_Handler")]
        public virtual int FlingHandleHitPosition(MotionEvent p0)
        {
            // Same call shape as DragHandleHitPosition: an event in and an int out.
            return CallInt(MethodId(ref id_flingHandleHitPosition_Landroid_view_MotionEvent_, "flingHandleHitPosition", "(Landroid/view/MotionEvent;)I"), new JValue(p0));
        }

        // onDown

        private static Delegate GetOnDown_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onDown_Landroid_view_MotionEvent_ == null)
                cb_onDown_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_OnDown_Landroid_view_MotionEvent_));
            return cb_onDown_Landroid_view_MotionEvent_;
        }

        private static bool n_OnDown_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The bool returned by the managed OnDown goes straight back to Java as the method's
            // result.
            return GetController(native__this).OnDown(GetArgument<MotionEvent>(native_p0));
        }

        [Register("onDown", "(Landroid/view/MotionEvent;)Z", "GetOnDown_Landroid_view_MotionEvent_Handler")]
        public virtual bool OnDown(MotionEvent p0)
        {
            // The (Landroid/view/MotionEvent;)Z descriptor means one event in and a boolean out.
            return CallBoolean(MethodId(ref id_onDown_Landroid_view_MotionEvent_, "onDown", "(Landroid/view/MotionEvent;)Z"), new JValue(p0));
        }

        // onFling

        [Register("onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "")]
        public bool OnFling(MotionEvent p0, MotionEvent p1, float p2, float p3)
        {
            // Unlike the other members, OnFling is not virtual and its Register attribute names no
            // handler, so there is no n_ callback for it and a Java call to onFling is not
            // forwarded to C#.
            IntPtr methodId = MethodId(ref id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, "onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z");
            // The call is always a plain CallBooleanMethod without the IsBoundType choice. The
            // array lists the two events and the two floats in descriptor order: MotionEvent,
            // MotionEvent, F, F.
            return JNIEnv.CallBooleanMethod(Handle, methodId, new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3) });
        }

        // onLongPress

        private static Delegate GetOnLongPress_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onLongPress_Landroid_view_MotionEvent_ == null)
                cb_onLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnLongPress_Landroid_view_MotionEvent_));
            return cb_onLongPress_Landroid_view_MotionEvent_;
        }

        private static void n_OnLongPress_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // onLongPress returns void, so nothing is passed back to Java.
            GetController(native__this).OnLongPress(GetArgument<MotionEvent>(native_p0));
        }

        [Register("onLongPress", "(Landroid/view/MotionEvent;)V", "GetOnLongPress_Landroid_view_MotionEvent_Handler")]
        public virtual void OnLongPress(MotionEvent p0)
        {
            // The descriptor ends in V, so CallVoid is used and no result is read.
            CallVoid(MethodId(ref id_onLongPress_Landroid_view_MotionEvent_, "onLongPress", "(Landroid/view/MotionEvent;)V"), new JValue(p0));
        }

        // onScroll

        private static Delegate GetOnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler()
        {
            if (cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
                cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, bool>(n_OnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF));
            return cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
        }

        /// <summary>
        /// The two MotionEvent handles are wrapped separately, and the float arguments p2 and p3
        /// pass through unchanged.
        /// </summary>
        private static bool n_OnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, float p2, float p3)
        {
            return GetController(native__this).OnScroll(GetArgument<MotionEvent>(native_p0), GetArgument<MotionEvent>(native_p1), p2, p3);
        }

        [Register("onScroll", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler")]
        public virtual bool OnScroll(MotionEvent p0, MotionEvent p1, float p2, float p3)
        {
            // The argument order must follow the descriptor: the first event, the second event,
            // then the two floats.
            return CallBoolean(MethodId(ref id_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, "onScroll", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z"),
                new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3));
        }

        // onShowPress

        private static Delegate GetOnShowPress_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onShowPress_Landroid_view_MotionEvent_ == null)
                cb_onShowPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnShowPress_Landroid_view_MotionEvent_));
            return cb_onShowPress_Landroid_view_MotionEvent_;
        }

        private static void n_OnShowPress_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Void callback; the wrapped event is passed to the possibly overridden OnShowPress.
            GetController(native__this).OnShowPress(GetArgument<MotionEvent>(native_p0));
        }

        [Register("onShowPress", "(Landroid/view/MotionEvent;)V", "GetOnShowPress_Landroid_view_MotionEvent_Handler")]
        public virtual void OnShowPress(MotionEvent p0)
        {
            // Invoked with CallVoid, because onShowPress has a (MotionEvent)V descriptor.
            CallVoid(MethodId(ref id_onShowPress_Landroid_view_MotionEvent_, "onShowPress", "(Landroid/view/MotionEvent;)V"), new JValue(p0));
        }

        // onSingleTapUp

        private static Delegate GetOnSingleTapUp_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onSingleTapUp_Landroid_view_MotionEvent_ == null)
                cb_onSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_OnSingleTapUp_Landroid_view_MotionEvent_));
            return cb_onSingleTapUp_Landroid_view_MotionEvent_;
        }

        private static bool n_OnSingleTapUp_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The bool from the managed OnSingleTapUp becomes the Java return value.
            return GetController(native__this).OnSingleTapUp(GetArgument<MotionEvent>(native_p0));
        }

        [Register("onSingleTapUp", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapUp_Landroid_view_MotionEvent_Handler")]
        public virtual bool OnSingleTapUp(MotionEvent p0)
        {
            // One event in and a boolean out, like OnDown.
            return CallBoolean(MethodId(ref id_onSingleTapUp_Landroid_view_MotionEvent_, "onSingleTapUp", "(Landroid/view/MotionEvent;)Z"), new JValue(p0));
        }

        // onTouch

        private static Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
                cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>(n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_));
            return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        }

        private static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // The View and the MotionEvent are each wrapped as their own type before forwarding.
            return GetController(native__this).OnTouch(GetArgument<View>(native_p0), GetArgument<MotionEvent>(native_p1));
        }

        [Register("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
        public virtual bool OnTouch(View p0, MotionEvent p1)
        {
            // OnTouch is the member that View.IOnTouchListener requires. Because it is virtual and
            // registered, a touch delivered in Java reaches a C# override through n_OnTouch.
            return CallBoolean(MethodId(ref id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_, "onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z"),
                new JValue(p0), new JValue(p1));
        }

        // setClickRemoveId

        private static Delegate GetSetClickRemoveId_IHandler()
        {
            if (cb_setClickRemoveId_I == null)
                cb_setClickRemoveId_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetClickRemoveId_I));
            return cb_setClickRemoveId_I;
        }

        private static void n_SetClickRemoveId_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // Java setClickRemoveId calls reach the managed method, so an override can intercept
            // the id.
            GetController(native__this).SetClickRemoveId(p0);
        }

        [Register("setClickRemoveId", "(I)V", "GetSetClickRemoveId_IHandler")]
        public virtual void SetClickRemoveId(int p0)
        {
            // The int is forwarded unchanged; nothing here checks it.
            CallVoid(MethodId(ref id_setClickRemoveId_I, "setClickRemoveId", "(I)V"), new JValue(p0));
        }

        // setDragHandleId

        private static Delegate GetSetDragHandleId_IHandler()
        {
            if (cb_setDragHandleId_I == null)
                cb_setDragHandleId_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetDragHandleId_I));
            return cb_setDragHandleId_I;
        }

        private static void n_SetDragHandleId_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // Forwards the int from Java to the possibly overridden SetDragHandleId.
            GetController(native__this).SetDragHandleId(p0);
        }

        [Register("setDragHandleId", "(I)V", "GetSetDragHandleId_IHandler")]
        public virtual void SetDragHandleId(int p0)
        {
            // (I)V descriptor: one int in, no result.
            CallVoid(MethodId(ref id_setDragHandleId_I, "setDragHandleId", "(I)V"), new JValue(p0));
        }

        // setFlingHandleId

        private static Delegate GetSetFlingHandleId_IHandler()
        {
            if (cb_setFlingHandleId_I == null)
                cb_setFlingHandleId_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetFlingHandleId_I));
            return cb_setFlingHandleId_I;
        }

        private static void n_SetFlingHandleId_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // Same forwarding as the other id setters.
            GetController(native__this).SetFlingHandleId(p0);
        }

        [Register("setFlingHandleId", "(I)V", "GetSetFlingHandleId_IHandler")]
        public virtual void SetFlingHandleId(int p0)
        {
            // Passes the int straight to Java setFlingHandleId.
            CallVoid(MethodId(ref id_setFlingHandleId_I, "setFlingHandleId", "(I)V"), new JValue(p0));
        }

        // startDrag

        private static Delegate GetStartDrag_IIIHandler()
        {
            if (cb_startDrag_III == null)
                cb_startDrag_III = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, int, int, bool>(n_StartDrag_III));
            return cb_startDrag_III;
        }

        private static bool n_StartDrag_III(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
        {
            // The three ints are passed to the managed StartDrag in the order Java supplied them.
            return GetController(native__this).StartDrag(p0, p1, p2);
        }

        [Register("startDrag", "(III)Z", "GetStartDrag_IIIHandler")]
        public virtual bool StartDrag(int p0, int p1, int p2)
        {
            // The (III)Z descriptor means three ints in and a boolean out; the JValue order must
            // stay p0, p1, p2.
            return CallBoolean(MethodId(ref id_startDrag_III, "startDrag", "(III)Z"), new JValue(p0), new JValue(p1), new JValue(p2));
        }

        // startDragPosition

        private static Delegate GetStartDragPosition_Landroid_view_MotionEvent_Handler()
        {
            if (cb_startDragPosition_Landroid_view_MotionEvent_ == null)
                cb_startDragPosition_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_StartDragPosition_Landroid_view_MotionEvent_));
            return cb_startDragPosition_Landroid_view_MotionEvent_;
        }

        private static int n_StartDragPosition_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The int returned by the managed override goes back to Java unchanged.
            return GetController(native__this).StartDragPosition(GetArgument<MotionEvent>(native_p0));
        }

        [Register("startDragPosition", "(Landroid/view/MotionEvent;)I", "GetStartDragPosition_Landroid_view_MotionEvent_Handler")]
        public virtual int StartDragPosition(MotionEvent p0)
        {
            // One event in and an int out, read with CallInt.
            return CallInt(MethodId(ref id_startDragPosition_Landroid_view_MotionEvent_, "startDragPosition", "(Landroid/view/MotionEvent;)I"), new JValue(p0));
        }

        // startFlingPosition

        private static Delegate GetStartFlingPosition_Landroid_view_MotionEvent_Handler()
        {
            if (cb_startFlingPosition_Landroid_view_MotionEvent_ == null)
                cb_startFlingPosition_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_StartFlingPosition_Landroid_view_MotionEvent_));
            return cb_startFlingPosition_Landroid_view_MotionEvent_;
        }

        private static int n_StartFlingPosition_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Same forwarding shape as StartDragPosition.
            return GetController(native__this).StartFlingPosition(GetArgument<MotionEvent>(native_p0));
        }

        [Register("startFlingPosition", "(Landroid/view/MotionEvent;)I", "GetStartFlingPosition_Landroid_view_MotionEvent_Handler")]
        public virtual int StartFlingPosition(MotionEvent p0)
        {
            // Same call shape as StartDragPosition, on startFlingPosition.
            return CallInt(MethodId(ref id_startFlingPosition_Landroid_view_MotionEvent_, "startFlingPosition", "(Landroid/view/MotionEvent;)I"), new JValue(p0));
        }

        // viewIdHitPosition

        private static Delegate GetViewIdHitPosition_Landroid_view_MotionEvent_IHandler()
        {
            if (cb_viewIdHitPosition_Landroid_view_MotionEvent_I == null)
                cb_viewIdHitPosition_Landroid_view_MotionEvent_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int, int>(n_ViewIdHitPosition_Landroid_view_MotionEvent_I));
            return cb_viewIdHitPosition_Landroid_view_MotionEvent_I;
        }

        private static int n_ViewIdHitPosition_Landroid_view_MotionEvent_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            // The event handle is wrapped and the int p1 is passed through unchanged.
            return GetController(native__this).ViewIdHitPosition(GetArgument<MotionEvent>(native_p0), p1);
        }

        [Register("viewIdHitPosition", "(Landroid/view/MotionEvent;I)I", "GetViewIdHitPosition_Landroid_view_MotionEvent_IHandler")]
        public virtual int ViewIdHitPosition(MotionEvent p0, int p1)
        {
            return CallInt(MethodId(ref id_viewIdHitPosition_Landroid_view_MotionEvent_I, "viewIdHitPosition", "(Landroid/view/MotionEvent;I)I"),
                new JValue(p0), new JValue(p1));
        }
    }
}
