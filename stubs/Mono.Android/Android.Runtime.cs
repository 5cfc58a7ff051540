// Stand-in for Xamarin.Android's Mono.Android runtime (Android.Runtime): starts the JDK's own JVM
// and calls JNI by the function-table indices of the JDK's include/jni.h.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		/// <summary>
		/// This stub discards the name, signature and connector, unlike Mono.Android, whose
		/// attribute keeps them in its Name, Signature and Connector properties.
		/// </summary>
		public RegisterAttribute (string name) {}
		public RegisterAttribute (string name, string signature, string connector) {}
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// This stub has no TransferGlobalRef member, which Mono.Android's enum defines as 2.
	/// </summary>
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// This stub returns the delegate unchanged, unlike Mono.Android, which wraps it so that a
		/// managed exception thrown inside a Java callback is handed back to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class TypeManager {
		static readonly Dictionary<string, List<Converter<string, Type>>> registered = new ();
		static readonly HashSet<Assembly> started = new ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (registered)
				for (int i = 0; i < packages.Length; i++)
					(registered.TryGetValue (packages [i], out var list) ? list : registered [packages [i]] = new ()).Add (lookups [i]);
		}

		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			string prefix = javaType + ":";
			return Array.Find (mappings, m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		internal static void Start (Assembly assembly)
		{
			lock (started)
				if (!started.Add (assembly))
					return;
			assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Public | BindingFlags.Static)?.Invoke (null, null);
		}
	}

	public static unsafe class JNIEnv {
		struct JavaVMInitArgs {
			public int version, nOptions;
			public IntPtr* options;
			public byte ignoreUnrecognized;
		}

		static readonly IntPtr vm;
		[ThreadStatic] static IntPtr env;

		static JNIEnv ()
		{
			vm = CreateJavaVM ();
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => TypeManager.Start (e.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				TypeManager.Start (assembly);
		}

		static IntPtr CreateJavaVM ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':').Select (dir => Path.Combine (dir, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("No JAVA_HOME and no java on PATH.");
				home = Path.GetDirectoryName (Path.GetDirectoryName (new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java));
			}
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so")), "JNI_CreateJavaVM");
			string classPath = typeof (JNIEnv).Assembly.GetCustomAttributes<AssemblyMetadataAttribute> ().First (a => a.Key == "JavaClassPath").Value;
			string [] options = { "-Djava.class.path=" + classPath, "-Xrs" };
			IntPtr* option = stackalloc IntPtr [2 * options.Length];
			for (int i = 0; i < options.Length; i++) {
				option [2 * i] = Marshal.StringToCoTaskMemUTF8 (options [i]);
				option [2 * i + 1] = IntPtr.Zero;
			}
			var args = new JavaVMInitArgs { version = 0x00010008, nOptions = options.Length, options = option };
			IntPtr javaVM, e;
			int rc = create (&javaVM, &e, &args);
			if (rc != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed ({rc}) with the JDK at {home}.");
			return javaVM;
		}

		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					IntPtr e;
					int rc = ((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [4]) (vm, &e, IntPtr.Zero);
					if (rc != 0)
						throw new InvalidOperationException ($"AttachCurrentThread failed ({rc}).");
					env = e;
				}
				return env;
			}
		}

		static IntPtr* Fn => *(IntPtr**) Env;

		/// <summary>
		/// Here a pending Java exception is cleared and rethrown as a plain Java.Lang.Throwable
		/// that holds only the exception's toString text, whereas Mono.Android raises a managed
		/// peer of the thrown Java object, such as Org.Json.JSONException.
		/// </summary>
		static T Checked<T> (T value)
		{
			IntPtr thrown = ((delegate* unmanaged<IntPtr, IntPtr>) Fn [15]) (Env);
			if (thrown == IntPtr.Zero)
				return value;
			((delegate* unmanaged<IntPtr, void>) Fn [17]) (Env);
			string message = ToString (thrown);
			DeleteLocalRef (thrown);
			throw new Java.Lang.Throwable (message);
		}

		static byte [] Utf8 (string s) => System.Text.Encoding.UTF8.GetBytes (s + "\0");

		internal static IntPtr FindClass (string name)
		{
			fixed (byte* n = Utf8 (name))
				return Checked (((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn [6]) (Env, n));
		}

		internal static IntPtr NewGlobalRef (IntPtr obj) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [21]) (Env, obj);

		public static void DeleteLocalRef (IntPtr obj) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn [23]) (Env, obj);

		internal static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn [24]) (Env, a, b) != 0;

		public static IntPtr ToLocalJniHandle (Java.Lang.Object value) =>
			value == null ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [25]) (Env, value.Handle);

		internal static IntPtr AllocObject (IntPtr cls) => Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [27]) (Env, cls));

		internal static IntPtr GetMethodID (IntPtr cls, string name, string signature, bool isStatic)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature))
				return Checked (((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn [isStatic ? 113 : 33]) (Env, cls, n, s));
		}

		internal static IntPtr CallObjectMethod (IntPtr obj, IntPtr method, JniArgumentValue* args) =>
			Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn [36]) (Env, obj, method, args));

		internal static bool CallBooleanMethod (IntPtr obj, IntPtr method, JniArgumentValue* args) =>
			Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn [39]) (Env, obj, method, args)) != 0;

		internal static void CallNonvirtualVoidMethod (IntPtr obj, IntPtr cls, IntPtr method, JniArgumentValue* args)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn [93]) (Env, obj, cls, method, args);
			Checked (0);
		}

		internal static IntPtr CallStaticObjectMethod (IntPtr cls, IntPtr method, JniArgumentValue* args) =>
			Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn [116]) (Env, cls, method, args));

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text)
				return Checked (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn [163]) (Env, chars, text.Length));
		}

		internal static string ToString (IntPtr obj)
		{
			IntPtr cls = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [31]) (Env, obj);
			IntPtr str = CallObjectMethod (obj, GetMethodID (cls, "toString", "()Ljava/lang/String;", false), null);
			DeleteLocalRef (cls);
			if (str == IntPtr.Zero)
				return null;
			int length = ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn [164]) (Env, str);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) Fn [165]) (Env, str, null);
			string result = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) Fn [166]) (Env, str, chars);
			DeleteLocalRef (str);
			return result;
		}
	}
}
