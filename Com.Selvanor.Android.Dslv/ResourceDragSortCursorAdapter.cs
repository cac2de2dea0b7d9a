/*
 * Lets C# code create, call and subclass a Java cursor adapter through JNI. Each constructor and
 * method looks up its Java method ID once through class_ref and caches it in a static field. It
 * then calls Java either virtually or non-virtually, depending on whether the object's runtime
 * type matches ThresholdType. Calls from Java into managed overrides arrive through static n_
 * handlers, which are reached through cached delegates named in each Register attribute. The
 * invoker subclass gives the runtime a concrete type for wrapping Java instances of this abstract
 * class, and forwards BindView straight to Java.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com {
	namespace Selvanor {
		namespace Android {
			namespace Dslv {
				/// <summary>
				/// Binds this managed type to the named Java class. DoNotGenerateAcw tells the
				/// build not to emit a Java callable wrapper for it, because the Java class it maps
				/// to is used as-is.
				/// </summary>
				[global::Android.Runtime.Register ("com/selvanor/android/dslv/ResourceDragSortCursorAdapter", DoNotGenerateAcw=true)]
				public abstract class ResourceDragSortCursorAdapter : global::Com.Selvanor.Android.Dslv.DragSortCursorAdapter {
					/// <summary>
					/// Starts at zero and is passed by ref to FindClass in class_ref, so the Java
					/// class is looked up on first use and the stored value is reused afterwards.
					/// </summary>
					internal static IntPtr java_class_handle;

					/// <summary>
					/// Wraps a Java object that already exists instead of creating one; transfer
					/// says whether this wrapper takes over the given reference or leaves it to the
					/// caller.
					/// </summary>
					protected ResourceDragSortCursorAdapter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Holds the JNI method ID of the three-argument Java constructor; it is zero
					/// until the first direct construction resolves it, and then it is shared by
					/// all instances.
					/// </summary>
					static IntPtr id_ctor_Landroid_content_Context_ILandroid_database_Cursor_;
					// Metadata.xml XPath constructor reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/constructor[@name='ResourceDragSortCursorAdapter' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.database.Cursor']]"
					[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;ILandroid/database/Cursor;)V", "")]
					public unsafe ResourceDragSortCursorAdapter (global::Android.Content.Context p0, int p1, global::Android.Database.ICursor p2)
						: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						// A nonzero Handle means a Java object is already attached, so creating
						// another one here would leave two Java objects behind a single wrapper.
						if (Handle != IntPtr.Zero)
							return;

						// For a managed subclass, CreateInstance builds an object of the
						// subclass's own Java counterpart, so that Java calls can reach the C#
						// overrides; NewObject on class_ref would only build this base Java class.
						if (GetType () != typeof (ResourceDragSortCursorAdapter)) {
							// TransferLocalRef lets the wrapper take over the local reference
							// returned by the JNI call, so the caller does not release it
							// separately.
							SetHandle (
									global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Landroid/content/Context;ILandroid/database/Cursor;)V", new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2)),
									global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							// Returns early so that the direct NewObject path below does not
							// create a second Java object.
							return;
						}

						// Resolves the constructor ID lazily against class_ref; the descriptor
						// must match the Java constructor exactly, or the lookup fails.
						if (id_ctor_Landroid_content_Context_ILandroid_database_Cursor_ == IntPtr.Zero)
							id_ctor_Landroid_content_Context_ILandroid_database_Cursor_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;ILandroid/database/Cursor;)V");
						SetHandle (
								global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Landroid_content_Context_ILandroid_database_Cursor_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2)),
								global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}

					/// <summary>
					/// Cached method ID of the four-argument constructor whose last parameter is a
					/// Java boolean, shown by the trailing Z in its descriptor.
					/// </summary>
					static IntPtr id_ctor_Landroid_content_Context_ILandroid_database_Cursor_Z;
					// Metadata.xml XPath constructor reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/constructor[@name='ResourceDragSortCursorAdapter' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.database.Cursor'] and parameter[4][@type='boolean']]"
					[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;ILandroid/database/Cursor;Z)V", "")]
					public unsafe ResourceDragSortCursorAdapter (global::Android.Content.Context p0, int p1, global::Android.Database.ICursor p2, bool p3)
						: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						// Same guard as in the three-argument constructor: an already attached
						// Java object is kept as it is.
						if (Handle != IntPtr.Zero)
							return;

						// Subclass path: p3 is passed as a JValue boolean, in the same position
						// that the descriptor string gives it.
						if (GetType () != typeof (ResourceDragSortCursorAdapter)) {
							SetHandle (
									global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Landroid/content/Context;ILandroid/database/Cursor;Z)V", new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2), new global::Android.Runtime.JValue (p3)),
									global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							return;
						}

						// This overload uses its own cache field, because a method ID is tied to
						// one exact signature.
						if (id_ctor_Landroid_content_Context_ILandroid_database_Cursor_Z == IntPtr.Zero)
							id_ctor_Landroid_content_Context_ILandroid_database_Cursor_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;ILandroid/database/Cursor;Z)V");
						SetHandle (
								global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Landroid_content_Context_ILandroid_database_Cursor_Z, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2), new global::Android.Runtime.JValue (p3)),
								global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}

					static IntPtr id_ctor_Landroid_content_Context_ILandroid_database_Cursor_I;
					// Metadata.xml XPath constructor reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/constructor[@name='ResourceDragSortCursorAdapter' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.database.Cursor'] and parameter[4][@type='int']]"
					[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;ILandroid/database/Cursor;I)V", "")]
					public unsafe ResourceDragSortCursorAdapter (global::Android.Content.Context p0, int p1, global::Android.Database.ICursor p2, int p3)
						: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						// Skips construction when a Java object is already attached.
						if (Handle != IntPtr.Zero)
							return;

						// A subclass gets an instance of its own Java type, built with the
						// int-ending signature.
						if (GetType () != typeof (ResourceDragSortCursorAdapter)) {
							SetHandle (
									global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Landroid/content/Context;ILandroid/database/Cursor;I)V", new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2), new global::Android.Runtime.JValue (p3)),
									global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							return;
						}

						// Looked up once; the key differs from the boolean overload only in the
						// final descriptor letter.
						if (id_ctor_Landroid_content_Context_ILandroid_database_Cursor_I == IntPtr.Zero)
							id_ctor_Landroid_content_Context_ILandroid_database_Cursor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;ILandroid/database/Cursor;I)V");
						SetHandle (
								global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Landroid_content_Context_ILandroid_database_Cursor_I, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2), new global::Android.Runtime.JValue (p3)),
								global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}

					/// <summary>
					/// Hides the inherited class_ref, so that every method ID in this type is
					/// resolved against this Java class and not against the base adapter's class.
					/// </summary>
					internal static new IntPtr class_ref {
						get {
							// FindClass fills java_class_handle on the first call and returns the
							// cached reference on later calls.
							return JNIEnv.FindClass ("com/selvanor/android/dslv/ResourceDragSortCursorAdapter", ref java_class_handle);
						}
					}

					/// <summary>
					/// Class used for non-virtual calls when the object is a managed subclass, so
					/// that a base call lands on this Java class's implementation.
					/// </summary>
					protected override IntPtr ThresholdClass {
						get { return class_ref; }
					}

					/// <summary>
					/// Compared with GetType() in each method to choose between a virtual and a
					/// non-virtual Java call.
					/// </summary>
					protected override global::System.Type ThresholdType {
						get { return typeof (ResourceDragSortCursorAdapter); }
					}

					/// <summary>
					/// Delegate for Java-to-managed calls of newView; it is null until the runtime
					/// first asks for the handler.
					/// </summary>
					static Delegate cb_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_;
#pragma warning disable 0169
					/// <summary>
					/// Named in the Register attribute on NewView; the runtime calls it when it
					/// wires up a managed override, and it builds the wrapping delegate only once.
					/// </summary>
					static Delegate GetNewView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_Handler ()
					{
						if (cb_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_ == null)
							cb_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NewView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_);
						return cb_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_;
					}

					/// <summary>
					/// Called from Java when a managed subclass overrides NewView: it wraps each
					/// JNI handle without taking ownership, runs the managed method, and hands the
					/// result back as a JNI handle.
					/// </summary>
					static IntPtr n_NewView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
					{
						// DoNotTransfer is used because these references belong to the Java caller
						// for the length of the call.
						global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
						global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
						global::Android.Database.ICursor p1 = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
						global::Android.Views.ViewGroup p2 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
						// The returned View is converted into a local JNI reference that Java
						// receives as the method's result.
						IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewView (p0, p1, p2));
						return __ret;
					}
#pragma warning restore 0169

					/// <summary>
					/// Cached ID of the Java newView method, which is shared by the direct call
					/// path and the non-virtual call path.
					/// </summary>
					static IntPtr id_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_;
					// Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/method[@name='newView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.database.Cursor'] and parameter[3][@type='android.view.ViewGroup']]"
					[global::Android.Runtime.Register ("newView", "(Landroid/content/Context;Landroid/database/Cursor;Landroid/view/ViewGroup;)Landroid/view/View;", "GetNewView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_Handler")]
					public override unsafe global::Android.Views.View NewView (global::Android.Content.Context p0, global::Android.Database.ICursor p1, global::Android.Views.ViewGroup p2)
					{
						// Resolves the ID lazily on the first call through managed code.
						if (id_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_ == IntPtr.Zero)
							id_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "newView", "(Landroid/content/Context;Landroid/database/Cursor;Landroid/view/ViewGroup;)Landroid/view/View;");
						// When the runtime type is exactly ThresholdType, a virtual call lets Java
						// dispatch normally. Otherwise a managed subclass reached this method as a
						// base call, and a non-virtual call to ThresholdClass keeps it from
						// looping back into the managed override.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_newView_Landroid_content_Context_Landroid_database_Cursor_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}

					/// <summary>
					/// Delegate for Java calls of setDropDownViewResource, created on the first
					/// request.
					/// </summary>
					static Delegate cb_setDropDownViewResource_I;
#pragma warning disable 0169
					/// <summary>
					/// Handler that the runtime finds by the name given in the Register attribute
					/// on SetDropDownViewResource.
					/// </summary>
					static Delegate GetSetDropDownViewResource_IHandler ()
					{
						if (cb_setDropDownViewResource_I == null)
							cb_setDropDownViewResource_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDropDownViewResource_I);
						return cb_setDropDownViewResource_I;
					}

					/// <summary>
					/// Runs the managed SetDropDownViewResource on the wrapper of the Java object
					/// that made the call; the int resource ID needs no conversion.
					/// </summary>
					static void n_SetDropDownViewResource_I (IntPtr jnienv, IntPtr native__this, int p0)
					{
						global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
						__this.SetDropDownViewResource (p0);
					}
#pragma warning restore 0169

					/// <summary>
					/// Cached ID of the Java setDropDownViewResource(int) method.
					/// </summary>
					static IntPtr id_setDropDownViewResource_I;
					// Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/method[@name='setDropDownViewResource' and count(parameter)=1 and parameter[1][@type='int']]"
					[global::Android.Runtime.Register ("setDropDownViewResource", "(I)V", "GetSetDropDownViewResource_IHandler")]
					public virtual unsafe void SetDropDownViewResource (int p0)
					{
						if (id_setDropDownViewResource_I == IntPtr.Zero)
							id_setDropDownViewResource_I = JNIEnv.GetMethodID (class_ref, "setDropDownViewResource", "(I)V");
						// Chooses between the virtual and the non-virtual call in the same way as
						// NewView, so that a subclass's base call does not recurse.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setDropDownViewResource_I, new JValue (p0));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDropDownViewResource_I, new JValue (p0));
					}

					/// <summary>
					/// Delegate for Java calls of setViewResource, built once on demand.
					/// </summary>
					static Delegate cb_setViewResource_I;
#pragma warning disable 0169
					/// <summary>
					/// Handler that the runtime finds through the Register attribute on
					/// SetViewResource.
					/// </summary>
					static Delegate GetSetViewResource_IHandler ()
					{
						if (cb_setViewResource_I == null)
							cb_setViewResource_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetViewResource_I);
						return cb_setViewResource_I;
					}

					/// <summary>
					/// Passes a Java setViewResource call on to the managed method of the wrapped
					/// object.
					/// </summary>
					static void n_SetViewResource_I (IntPtr jnienv, IntPtr native__this, int p0)
					{
						global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
						__this.SetViewResource (p0);
					}
#pragma warning restore 0169

					/// <summary>
					/// Cached ID of the Java setViewResource(int) method.
					/// </summary>
					static IntPtr id_setViewResource_I;
					// Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/method[@name='setViewResource' and count(parameter)=1 and parameter[1][@type='int']]"
					[global::Android.Runtime.Register ("setViewResource", "(I)V", "GetSetViewResource_IHandler")]
					public virtual unsafe void SetViewResource (int p0)
					{
						if (id_setViewResource_I == IntPtr.Zero)
							id_setViewResource_I = JNIEnv.GetMethodID (class_ref, "setViewResource", "(I)V");
						// A direct instance dispatches virtually, while a subclass's base call
						// goes non-virtually to ThresholdClass.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setViewResource_I, new JValue (p0));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setViewResource_I, new JValue (p0));
					}

				}

				[global::Android.Runtime.Register ("com/selvanor/android/dslv/ResourceDragSortCursorAdapter", DoNotGenerateAcw=true)]
				internal class ResourceDragSortCursorAdapterInvoker : global::Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter {
					/// <summary>
					/// Wraps an existing Java handle; it is used only through the handle-taking
					/// path, never to create a Java object.
					/// </summary>
					public ResourceDragSortCursorAdapterInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

					/// <summary>
					/// Returning the invoker type makes GetType() equal ThresholdType, so the
					/// inherited methods always use the virtual call path and Java dispatches to
					/// the real object's class.
					/// </summary>
					protected override global::System.Type ThresholdType {
						get { return typeof (ResourceDragSortCursorAdapterInvoker); }
					}

					/// <summary>
					/// The bindView ID is resolved against the outer class's class_ref, because the
					/// invoker has no Java class of its own.
					/// </summary>
					static IntPtr id_bindView_Landroid_view_View_Landroid_content_Context_Landroid_database_Cursor_;
					// Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/class[@name='ResourceDragSortCursorAdapter']/method[@name='bindView' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='android.database.Cursor']]"
					[global::Android.Runtime.Register ("bindView", "(Landroid/view/View;Landroid/content/Context;Landroid/database/Cursor;)V", "GetBindView_Landroid_view_View_Landroid_content_Context_Landroid_database_Cursor_Handler")]
					public override unsafe void BindView (global::Android.Views.View p0, global::Android.Content.Context p1, global::Android.Database.ICursor p2)
					{
						if (id_bindView_Landroid_view_View_Landroid_content_Context_Landroid_database_Cursor_ == IntPtr.Zero)
							id_bindView_Landroid_view_View_Landroid_content_Context_Landroid_database_Cursor_ = JNIEnv.GetMethodID (Com.Selvanor.Android.Dslv.ResourceDragSortCursorAdapter.class_ref, "bindView", "(Landroid/view/View;Landroid/content/Context;Landroid/database/Cursor;)V");
						// Always calls virtually, so that the concrete Java subclass behind the
						// handle supplies bindView.
						JNIEnv.CallVoidMethod  (Handle, id_bindView_Landroid_view_View_Landroid_content_Context_Landroid_database_Cursor_, new JValue (p0), new JValue (p1), new JValue (p2));
					}

				}

			}
		}
	}
}
