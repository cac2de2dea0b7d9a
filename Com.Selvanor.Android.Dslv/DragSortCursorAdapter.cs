using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;

namespace Com.Selvanor.Android.Dslv
{
    [Register("com/selvanor/android/dslv/DragSortCursorAdapter", DoNotGenerateAcw = true)]
    public abstract class DragSortCursorAdapter : CursorAdapter
    {
        internal static IntPtr java_class_handle;

        private static IntPtr id_ctor_Landroid_content_Context_Landroid_database_Cursor_;
        private static IntPtr id_ctor_Landroid_content_Context_Landroid_database_Cursor_Z;
        private static IntPtr id_ctor_Landroid_content_Context_Landroid_database_Cursor_I;

        private static Delegate cb_getCount;
        private static IntPtr id_getCount;

        private static Delegate cb_getCursorPosition_I;
        private static IntPtr id_getCursorPosition_I;

        private static Delegate cb_remove_I;
        private static IntPtr id_remove_I;

        private static Delegate cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
        private static IntPtr id_getView_ILandroid_view_View_Landroid_view_ViewGroup_;

        private static Delegate cb_changeCursor_Landroid_database_Cursor_;
        private static IntPtr id_changeCursor_Landroid_database_Cursor_;

        private static Delegate cb_swapCursor_Landroid_database_Cursor_;
        private static IntPtr id_swapCursor_Landroid_database_Cursor_;

        protected DragSortCursorAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/database/Cursor;)V", "")]
        public DragSortCursorAdapter(Context p0, ICursor p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Construct(ref id_ctor_Landroid_content_Context_Landroid_database_Cursor_, "(Landroid/content/Context;Landroid/database/Cursor;)V", new JValue(p0), new JValue(p1));
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/database/Cursor;Z)V", "")]
        public DragSortCursorAdapter(Context p0, ICursor p1, bool p2)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Construct(ref id_ctor_Landroid_content_Context_Landroid_database_Cursor_Z, "(Landroid/content/Context;Landroid/database/Cursor;Z)V", new JValue(p0), new JValue(p1), new JValue(p2));
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/database/Cursor;I)V", "")]
        public DragSortCursorAdapter(Context p0, ICursor p1, int p2)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Construct(ref id_ctor_Landroid_content_Context_Landroid_database_Cursor_I, "(Landroid/content/Context;Landroid/database/Cursor;I)V", new JValue(p0), new JValue(p1), new JValue(p2));
        }

        private void Construct(ref IntPtr id, string signature, params JValue[] args)
        {
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(DragSortCursorAdapter))
            {
                SetHandle(JNIEnv.CreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
                return;
            }

            if (id == IntPtr.Zero)
                id = JNIEnv.GetMethodID(class_ref, "<init>", signature);

            SetHandle(JNIEnv.NewObject(class_ref, id, args), JniHandleOwnership.TransferLocalRef);
        }

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/selvanor/android/dslv/DragSortCursorAdapter", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(DragSortCursorAdapter); }
        }

        private static DragSortCursorAdapter GetAdapter(IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<DragSortCursorAdapter>(native__this, JniHandleOwnership.DoNotTransfer);
        }

        private bool IsBoundType
        {
            get { return GetType() == ThresholdType; }
        }

        private int CallInt(IntPtr methodId, params JValue[] args)
        {
            return IsBoundType
                ? JNIEnv.CallIntMethod(Handle, methodId, args)
                : JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, methodId, args);
        }

        private IntPtr CallObject(IntPtr methodId, params JValue[] args)
        {
            return IsBoundType
                ? JNIEnv.CallObjectMethod(Handle, methodId, args)
                : JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, methodId, args);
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

        // getCount

        private static Delegate GetGetCountHandler()
        {
            if (cb_getCount == null)
                cb_getCount = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetCount));
            return cb_getCount;
        }

        private static int n_GetCount(IntPtr jnienv, IntPtr native__this)
        {
            return GetAdapter(native__this).Count;
        }

        public override int Count
        {
            [Register("getCount", "()I", "GetGetCountHandler")]
            get
            {
                return CallInt(MethodId(ref id_getCount, "getCount", "()I"));
            }
        }

        // getCursorPosition

        private static Delegate GetGetCursorPosition_IHandler()
        {
            if (cb_getCursorPosition_I == null)
                cb_getCursorPosition_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, int>(n_GetCursorPosition_I));
            return cb_getCursorPosition_I;
        }

        private static int n_GetCursorPosition_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            return GetAdapter(native__this).GetCursorPosition(p0);
        }

        [Register("getCursorPosition", "(I)I", "GetGetCursorPosition_IHandler")]
        public virtual int GetCursorPosition(int p0)
        {
            return CallInt(MethodId(ref id_getCursorPosition_I, "getCursorPosition", "(I)I"), new JValue(p0));
        }

        // remove

        private static Delegate GetRemove_IHandler()
        {
            if (cb_remove_I == null)
                cb_remove_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_Remove_I));
            return cb_remove_I;
        }

        private static void n_Remove_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            GetAdapter(native__this).Remove(p0);
        }

        [Register("remove", "(I)V", "GetRemove_IHandler")]
        public virtual void Remove(int p0)
        {
            CallVoid(MethodId(ref id_remove_I, "remove", "(I)V"), new JValue(p0));
        }

        // getView

        private static Delegate GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler()
        {
            if (cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == null)
                cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>(n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_));
            return cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
        }

        private static IntPtr n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
        {
            View p1 = Java.Lang.Object.GetObject<View>(native_p1, JniHandleOwnership.DoNotTransfer);
            ViewGroup p2 = Java.Lang.Object.GetObject<ViewGroup>(native_p2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(GetAdapter(native__this).GetView(p0, p1, p2));
        }

        [Register("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
        public override View GetView(int p0, View p1, ViewGroup p2)
        {
            IntPtr methodId = MethodId(ref id_getView_ILandroid_view_View_Landroid_view_ViewGroup_, "getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
            return Java.Lang.Object.GetObject<View>(CallObject(methodId, new JValue(p0), new JValue(p1), new JValue(p2)), JniHandleOwnership.TransferLocalRef);
        }

        // changeCursor

        private static Delegate GetChangeCursor_Landroid_database_Cursor_Handler()
        {
            if (cb_changeCursor_Landroid_database_Cursor_ == null)
                cb_changeCursor_Landroid_database_Cursor_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_ChangeCursor_Landroid_database_Cursor_));
            return cb_changeCursor_Landroid_database_Cursor_;
        }

        private static void n_ChangeCursor_Landroid_database_Cursor_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GetAdapter(native__this).ChangeCursor(Java.Lang.Object.GetObject<ICursor>(native_p0, JniHandleOwnership.DoNotTransfer));
        }

        [Register("changeCursor", "(Landroid/database/Cursor;)V", "GetChangeCursor_Landroid_database_Cursor_Handler")]
        public override void ChangeCursor(ICursor p0)
        {
            CallVoid(MethodId(ref id_changeCursor_Landroid_database_Cursor_, "changeCursor", "(Landroid/database/Cursor;)V"), new JValue(p0));
        }

        // swapCursor

        private static Delegate GetSwapCursor_Landroid_database_Cursor_Handler()
        {
            if (cb_swapCursor_Landroid_database_Cursor_ == null)
                cb_swapCursor_Landroid_database_Cursor_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SwapCursor_Landroid_database_Cursor_));
            return cb_swapCursor_Landroid_database_Cursor_;
        }

        private static IntPtr n_SwapCursor_Landroid_database_Cursor_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            return JNIEnv.ToLocalJniHandle(GetAdapter(native__this).SwapCursor(Java.Lang.Object.GetObject<ICursor>(native_p0, JniHandleOwnership.DoNotTransfer)));
        }

        [Register("swapCursor", "(Landroid/database/Cursor;)Landroid/database/Cursor;", "GetSwapCursor_Landroid_database_Cursor_Handler")]
        public override ICursor SwapCursor(ICursor p0)
        {
            IntPtr methodId = MethodId(ref id_swapCursor_Landroid_database_Cursor_, "swapCursor", "(Landroid/database/Cursor;)Landroid/database/Cursor;");
            return Java.Lang.Object.GetObject<ICursor>(CallObject(methodId, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
        }
    }
}
