// Stand-in for Xamarin.Android's Mono.Android runtime (Java.Interop): looks classes and members up by
// their JNI names and calls them on the JVM that Android.Runtime.JNIEnv starts.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {
	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public readonly struct JniArgumentValue {
		[FieldOffset (0)] readonly byte z;
		[FieldOffset (0)] readonly IntPtr l;

		public JniArgumentValue (bool value) { this = default; z = value ? (byte) 1 : (byte) 0; }
		public JniArgumentValue (IntPtr value) { this = default; l = value; }
	}

	public sealed class JniType {
		internal JniType (string name)
		{
			IntPtr local = JNIEnv.FindClass (name);
			PeerReference = new JniObjectReference (JNIEnv.NewGlobalRef (local));
			JNIEnv.DeleteLocalRef (local);
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly string jniPeerTypeName;
		JniType jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
		}

		public JniType JniPeerType => jniPeerType ??= new JniType (jniPeerTypeName);
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		internal IntPtr Class => JniPeerType.PeerReference.Handle;

		/// <summary>
		/// This stub looks the method ID up again on every call, whereas Java.Interop caches each
		/// member's method information by its encoded name.
		/// </summary>
		internal IntPtr MethodID (string encodedMember, bool isStatic)
		{
			int dot = encodedMember.IndexOf ('.');
			return JNIEnv.GetMethodID (Class, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1), isStatic);
		}
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.AllocObject (members.Class));

		public void FinishCreateInstance (string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters) =>
			JNIEnv.CallNonvirtualVoidMethod (self.Handle, members.Class, members.MethodID ("<init>." + constructorSignature, false), parameters);

		public bool InvokeVirtualBooleanMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) =>
			JNIEnv.CallBooleanMethod (self.Handle, members.MethodID (encodedMember, false), parameters);

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.CallObjectMethod (self.Handle, members.MethodID (encodedMember, false), parameters));
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.CallStaticObjectMethod (members.Class, members.MethodID (encodedMember, true), parameters));
	}
}
