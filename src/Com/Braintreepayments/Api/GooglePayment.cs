/*
 * Binds a Java class to .NET through JNI peers. One static peer-members object holds the Java type
 * and method lookup, and the class-reference and threshold properties all read from it. The
 * parameterless constructor creates a new Java object through its no-argument constructor. The
 * protected pointer constructor wraps an existing Java reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayment']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayment", DoNotGenerateAcw=true)]
	public class GooglePayment : global::Java.Lang.Object {


		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
		/// that reference.
		/// </summary>
		protected GooglePayment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/braintreepayments/api/GooglePayment", typeof (GooglePayment));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayment']/constructor[@name='GooglePayment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GooglePayment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the instance was built from an existing Java object, so
			// a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef gives the new local reference to this wrapper, so it is not leaked.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
