// Stand-in for Xamarin.Android's Mono.Android runtime (Java.Lang, Org.Json): managed peers that hold
// a global reference to their Java object.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[global::Android.Runtime.Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object {
		static readonly List<WeakReference<Object>> peers = new ();
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			lock (peers)
				peers.Add (new WeakReference<Object> (this));
		}

		public override string ToString () => JNIEnv.ToString (Handle);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : Object =>
			GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : Object
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (peers) {
				peers.RemoveAll (peer => !peer.TryGetTarget (out _));
				foreach (var peer in peers)
					if (peer.TryGetTarget (out var live) && live is T found && JNIEnv.IsSameObject (live.Handle, handle)) {
						if (transfer == JniHandleOwnership.TransferLocalRef)
							JNIEnv.DeleteLocalRef (handle);
						return found;
					}
			}
			return (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}
	}

	/// <summary>
	/// This stub's Throwable carries only a message and wraps no Java object, unlike Mono.Android's
	/// Java.Lang.Throwable, which is a peer with a JNI handle.
	/// </summary>
	public class Throwable : Exception {
		public Throwable (string message) : base (message) {}
	}
}

namespace Org.Json {
	[global::Android.Runtime.Register ("org/json/JSONObject", DoNotGenerateAcw=true)]
	public class JSONObject : global::Java.Lang.Object {
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
