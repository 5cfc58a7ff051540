/*
 * Exposes the Java build-constants class of the Google Payment module to .NET as a sealed peer
 * type. The constants are compiled into managed code, and the JNI members below find the Java
 * class and create a Java instance when the public constructor is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Googlepayment {
	[global::Android.Runtime.Register ("com/braintreepayments/api/googlepayment/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Each Register attribute links a managed constant to the Java field of that name, but
		/// reading the constant never calls into Java because its value is fixed at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.braintreepayments.api.googlepayment";

		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";

		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 10;

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "3.3.1";

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		#pragma warning disable 0169
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		#pragma warning restore 0169

		#pragma warning disable 0169
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		#pragma warning restore 0169

		/// <summary>
		/// Looks up members on the Java class by its JNI name, and every handle and type property
		/// in this class reads from this one shared field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/googlepayment/BuildConfig", typeof (BuildConfig));

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public  unsafe  BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is already bound to a Java instance, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
