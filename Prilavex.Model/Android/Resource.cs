/*
 * Holds Android resource ids as static integers, grouped in nested classes by kind of resource.
 */
namespace Prilavex.Model.Android {

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		/// <summary>
		/// Private, so no outside code can create an instance. Each nested class also has a private
		/// constructor and serves only to hold static ids.
		/// </summary>
		private Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public class Attribute {
			
			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int monoandroidsplash = 2130837504;
			
			private Drawable() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public static int monoandroidsplash = 2130903040;
			
			private Layout() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f040000
			public static int Mono_Android_Theme_Splash = 2130968576;
			
			private Style() {
			}
		}
	}
}
