using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace Com.Selvanor.Android.Dslv
{
    [Register("com/selvanor/android/dslv/DragSortListView", DoNotGenerateAcw = true)]
    public class DragSortListView : ListView
    {
        [Register("com/selvanor/android/dslv/DragSortListView$FloatViewManager", "", "Com.Selvanor.Android.Dslv.DragSortListView/IFloatViewManagerInvoker")]
        public interface IFloatViewManager : IJavaObject
        {
            [Register("onCreateFloatView", "(I)Landroid/view/View;", "GetOnCreateFloatView_IHandler:Com.Selvanor.Android.Dslv.DragSortListView/IFloatViewManagerInvoker, DragSortListView")]
            View OnCreateFloatView(int p0);

            [Register("onDestroyFloatView", "(Landroid/view/View;)V", "GetOnDestroyFloatView_Landroid_view_View_Handler:Com.Selvanor.Android.Dslv.DragSortListView/IFloatViewManagerInvoker, DragSortListView")]
            void OnDestroyFloatView(View p0);

            [Register("onDragFloatView", "(Landroid/view/View;Landroid/graphics/Point;Landroid/graphics/Point;)V", "GetOnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_Handler:Com.Selvanor.Android.Dslv.DragSortListView/IFloatViewManagerInvoker, DragSortListView")]
            void OnDragFloatView(View p0, Point p1, Point p2);
        }

        [Register("com/selvanor/android/dslv/DragSortListView$FloatViewManager", DoNotGenerateAcw = true)]
        internal class IFloatViewManagerInvoker : Java.Lang.Object, IFloatViewManager
        {
            private static IntPtr java_class_ref = JNIEnv.FindClass("com/selvanor/android/dslv/DragSortListView$FloatViewManager");
            private IntPtr class_ref;

            private static Delegate cb_onCreateFloatView_I;
            private IntPtr id_onCreateFloatView_I;
            private static Delegate cb_onDestroyFloatView_Landroid_view_View_;
            private IntPtr id_onDestroyFloatView_Landroid_view_View_;
            private static Delegate cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_;
            private IntPtr id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_;

            public IFloatViewManagerInvoker(IntPtr handle, JniHandleOwnership transfer)
                : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            public static IFloatViewManager GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IFloatViewManager>(handle, transfer);
            }

            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.selvanor.android.dslv.DragSortListView.FloatViewManager"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(IFloatViewManagerInvoker); }
            }

            private static IFloatViewManager GetManager(IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<IFloatViewManager>(native__this, JniHandleOwnership.DoNotTransfer);
            }

            private IntPtr MethodId(ref IntPtr cache, string name, string signature)
            {
                if (cache == IntPtr.Zero)
                    cache = JNIEnv.GetMethodID(class_ref, name, signature);
                return cache;
            }

            // onCreateFloatView

            private static Delegate GetOnCreateFloatView_IHandler()
            {
                if (cb_onCreateFloatView_I == null)
                    cb_onCreateFloatView_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_OnCreateFloatView_I));
                return cb_onCreateFloatView_I;
            }

            private static IntPtr n_OnCreateFloatView_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                return JNIEnv.ToLocalJniHandle(GetManager(native__this).OnCreateFloatView(p0));
            }

            public View OnCreateFloatView(int p0)
            {
                IntPtr methodId = MethodId(ref id_onCreateFloatView_I, "onCreateFloatView", "(I)Landroid/view/View;");
                return Java.Lang.Object.GetObject<View>(JNIEnv.CallObjectMethod(Handle, methodId, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
            }

            // onDestroyFloatView

            private static Delegate GetOnDestroyFloatView_Landroid_view_View_Handler()
            {
                if (cb_onDestroyFloatView_Landroid_view_View_ == null)
                    cb_onDestroyFloatView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnDestroyFloatView_Landroid_view_View_));
                return cb_onDestroyFloatView_Landroid_view_View_;
            }

            private static void n_OnDestroyFloatView_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                GetManager(native__this).OnDestroyFloatView(Java.Lang.Object.GetObject<View>(native_p0, JniHandleOwnership.DoNotTransfer));
            }

            public void OnDestroyFloatView(View p0)
            {
                IntPtr methodId = MethodId(ref id_onDestroyFloatView_Landroid_view_View_, "onDestroyFloatView", "(Landroid/view/View;)V");
                JNIEnv.CallVoidMethod(Handle, methodId, new JValue(p0));
            }

            // onDragFloatView

            private static Delegate GetOnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_Handler()
            {
                if (cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ == null)
                    cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_OnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_));
                return cb_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_;
            }

            private static void n_OnDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
            {
                GetManager(native__this).OnDragFloatView(
                    Java.Lang.Object.GetObject<View>(native_p0, JniHandleOwnership.DoNotTransfer),
                    Java.Lang.Object.GetObject<Point>(native_p1, JniHandleOwnership.DoNotTransfer),
                    Java.Lang.Object.GetObject<Point>(native_p2, JniHandleOwnership.DoNotTransfer));
            }

            public void OnDragFloatView(View p0, Point p1, Point p2)
            {
                IntPtr methodId = MethodId(ref id_onDragFloatView_Landroid_view_View_Landroid_graphics_Point_Landroid_graphics_Point_, "onDragFloatView", "(Landroid/view/View;Landroid/graphics/Point;Landroid/graphics/Point;)V");
                JNIEnv.CallVoidMethod(Handle, methodId, new JValue(p0), new JValue(p1), new JValue(p2));
            }
        }

        internal static IntPtr java_class_handle;

        private static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

        private static Delegate cb_isDragEnabled;
        private static Delegate cb_setDragEnabled_Z;
        private static IntPtr id_isDragEnabled;
        private static IntPtr id_setDragEnabled_Z;

        private static Delegate cb_setFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_;
        private static IntPtr id_setFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_;

        private static Delegate cb_startDrag_IIII;
        private static IntPtr id_startDrag_IIII;

        private static Delegate cb_stopDrag_Z;
        private static IntPtr id_stopDrag_Z;

        private static Delegate cb_removeItem_I;
        private static IntPtr id_removeItem_I;

        private static Delegate cb_onInterceptTouchEvent_Landroid_view_MotionEvent_;
        private static IntPtr id_onInterceptTouchEvent_Landroid_view_MotionEvent_;

        private static Delegate cb_onTouchEvent_Landroid_view_MotionEvent_;
        private static IntPtr id_onTouchEvent_Landroid_view_MotionEvent_;

        protected DragSortListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public DragSortListView(Context p0, IAttributeSet p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            JValue[] args = { new JValue(p0), new JValue(p1) };

            if (GetType() != typeof(DragSortListView))
            {
                SetHandle(JNIEnv.CreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);

            SetHandle(JNIEnv.NewObject(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, args), JniHandleOwnership.TransferLocalRef);
        }

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/selvanor/android/dslv/DragSortListView", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(DragSortListView); }
        }

        private static DragSortListView GetListView(IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<DragSortListView>(native__this, JniHandleOwnership.DoNotTransfer);
        }

        private bool IsBoundType
        {
            get { return GetType() == ThresholdType; }
        }

        private bool CallBoolean(IntPtr methodId, params JValue[] args)
        {
            return IsBoundType
                ? JNIEnv.CallBooleanMethod(Handle, methodId, args)
                : JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, methodId, args);
        }

        private void CallVoid(IntPtr methodId, params JValue[] args)
        {
            if (IsBoundType)
                JNIEnv.CallVoidMethod(Handle, methodId, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, methodId, args);
        }

        private static IntPtr MethodId(ref IntPtr cache, string name, string signature)
        {
            if (cache == IntPtr.Zero)
                cache = JNIEnv.GetMethodID(class_ref, name, signature);
            return cache;
        }

        // DragEnabled

        private static Delegate GetIsDragEnabledHandler()
        {
            if (cb_isDragEnabled == null)
                cb_isDragEnabled = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsDragEnabled));
            return cb_isDragEnabled;
        }

        private static bool n_IsDragEnabled(IntPtr jnienv, IntPtr native__this)
        {
            return GetListView(native__this).DragEnabled;
        }

        private static Delegate GetSetDragEnabled_ZHandler()
        {
            if (cb_setDragEnabled_Z == null)
                cb_setDragEnabled_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetDragEnabled_Z));
            return cb_setDragEnabled_Z;
        }

        private static void n_SetDragEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetListView(native__this).DragEnabled = p0;
        }

        public virtual bool DragEnabled
        {
            [Register("isDragEnabled", "()Z", "GetIsDragEnabledHandler")]
            get
            {
                return CallBoolean(MethodId(ref id_isDragEnabled, "isDragEnabled", "()Z"));
            }
            [Register("setDragEnabled", "(Z)V", "GetSetDragEnabled_ZHandler")]
            set
            {
                CallVoid(MethodId(ref id_setDragEnabled_Z, "setDragEnabled", "(Z)V"), new JValue(value));
            }
        }

        // setFloatViewManager

        private static Delegate GetSetFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_Handler()
        {
            if (cb_setFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_ == null)
                cb_setFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_));
            return cb_setFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_;
        }

        private static void n_SetFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GetListView(native__this).SetFloatViewManager(Java.Lang.Object.GetObject<IFloatViewManager>(native_p0, JniHandleOwnership.DoNotTransfer));
        }

        [Register("setFloatViewManager", "(Lcom/selvanor/android/dslv/DragSortListView$FloatViewManager;)V", "GetSetFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_Handler")]
        public virtual void SetFloatViewManager(IFloatViewManager p0)
        {
            CallVoid(MethodId(ref id_setFloatViewManager_Lcom_selvanor_android_dslv_DragSortListView_FloatViewManager_, "setFloatViewManager", "(Lcom/selvanor/android/dslv/DragSortListView$FloatViewManager;)V"), new JValue(p0));
        }

        // startDrag

        private static Delegate GetStartDrag_IIIIHandler()
        {
            if (cb_startDrag_IIII == null)
                cb_startDrag_IIII = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, int, int, int, bool>(n_StartDrag_IIII));
            return cb_startDrag_IIII;
        }

        private static bool n_StartDrag_IIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
        {
            return GetListView(native__this).StartDrag(p0, p1, p2, p3);
        }

        [Register("startDrag", "(IIII)Z", "GetStartDrag_IIIIHandler")]
        public virtual bool StartDrag(int p0, int p1, int p2, int p3)
        {
            return CallBoolean(MethodId(ref id_startDrag_IIII, "startDrag", "(IIII)Z"), new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3));
        }

        // stopDrag

        private static Delegate GetStopDrag_ZHandler()
        {
            if (cb_stopDrag_Z == null)
                cb_stopDrag_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool, bool>(n_StopDrag_Z));
            return cb_stopDrag_Z;
        }

        private static bool n_StopDrag_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            return GetListView(native__this).StopDrag(p0);
        }

        [Register("stopDrag", "(Z)Z", "GetStopDrag_ZHandler")]
        public virtual bool StopDrag(bool p0)
        {
            return CallBoolean(MethodId(ref id_stopDrag_Z, "stopDrag", "(Z)Z"), new JValue(p0));
        }

        // removeItem

        private static Delegate GetRemoveItem_IHandler()
        {
            if (cb_removeItem_I == null)
                cb_removeItem_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_RemoveItem_I));
            return cb_removeItem_I;
        }

        private static void n_RemoveItem_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            GetListView(native__this).RemoveItem(p0);
        }

        [Register("removeItem", "(I)V", "GetRemoveItem_IHandler")]
        public virtual void RemoveItem(int p0)
        {
            CallVoid(MethodId(ref id_removeItem_I, "removeItem", "(I)V"), new JValue(p0));
        }

        // onInterceptTouchEvent

        private static Delegate GetOnInterceptTouchEvent_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onInterceptTouchEvent_Landroid_view_MotionEvent_ == null)
                cb_onInterceptTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_OnInterceptTouchEvent_Landroid_view_MotionEvent_));
            return cb_onInterceptTouchEvent_Landroid_view_MotionEvent_;
        }

        private static bool n_OnInterceptTouchEvent_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            return GetListView(native__this).OnInterceptTouchEvent(Java.Lang.Object.GetObject<MotionEvent>(native_p0, JniHandleOwnership.DoNotTransfer));
        }

        [Register("onInterceptTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnInterceptTouchEvent_Landroid_view_MotionEvent_Handler")]
        public override bool OnInterceptTouchEvent(MotionEvent p0)
        {
            return CallBoolean(MethodId(ref id_onInterceptTouchEvent_Landroid_view_MotionEvent_, "onInterceptTouchEvent", "(Landroid/view/MotionEvent;)Z"), new JValue(p0));
        }

        // onTouchEvent

        private static Delegate GetOnTouchEvent_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onTouchEvent_Landroid_view_MotionEvent_ == null)
                cb_onTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_OnTouchEvent_Landroid_view_MotionEvent_));
            return cb_onTouchEvent_Landroid_view_MotionEvent_;
        }

        private static bool n_OnTouchEvent_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            return GetListView(native__this).OnTouchEvent(Java.Lang.Object.GetObject<MotionEvent>(native_p0, JniHandleOwnership.DoNotTransfer));
        }

        [Register("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler")]
        public override bool OnTouchEvent(MotionEvent p0)
        {
            return CallBoolean(MethodId(ref id_onTouchEvent_Landroid_view_MotionEvent_, "onTouchEvent", "(Landroid/view/MotionEvent;)Z"), new JValue(p0));
        }
    }
}
