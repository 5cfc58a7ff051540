/*
 * Wraps the Java nonce-factory class so managed code can call its static method, which turns a
 * payment-data string into a JSON object. The static helper converts the string to a JNI string
 * and invokes the Java method through the shared member table. It then wraps the returned local
 * reference as a managed JSONObject.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Models {
	[global::Android.Runtime.Register ("com/braintreepayments/api/models/PaymentMethodNonceFactory", DoNotGenerateAcw=true)]
	public class PaymentMethodNonceFactory : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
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

		protected PaymentMethodNonceFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/models/PaymentMethodNonceFactory", typeof (PaymentMethodNonceFactory));

		[Register (".ctor", "()V", "")]
		public  unsafe PaymentMethodNonceFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the object was already bound to an existing Java instance,
			// so construction stops here instead of creating another one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java object is created first, and its local reference is handed to this peer
				// with SetHandle before construction is finished.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("extractPaymentMethodToken", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ExtractPaymentMethodToken (string paymentDataString)
		{
			IntPtr native_paymentDataString = JNIEnv.NewString (paymentDataString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_paymentDataString);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("extractPaymentMethodToken.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				// TransferLocalRef lets the wrapper lookup take over the returned local reference
				// and release it.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the call throws, which frees the local reference made for
				// the argument string.
				JNIEnv.DeleteLocalRef (native_paymentDataString);
			}
		}
	}
}
