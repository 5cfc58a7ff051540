/*
 * Binds the Java ready-for-Google-payment request to .NET, with a flag getter and a fluent setter
 * that both run in Java. Managed calls reach the Java method through its JNI signature. When Java
 * calls a member that a managed subclass overrides, the call goes through the delegate returned by
 * the handler method named in the Register attribute. That delegate finds the managed peer for the
 * Java object and forwards the call to the virtual member. Each handler delegate is created on
 * first request and then kept in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Models {
	[global::Android.Runtime.Register ("com/braintreepayments/api/models/ReadyForGooglePaymentRequest", DoNotGenerateAcw=true)]
	public class ReadyForGooglePaymentRequest : global::Java.Lang.Object {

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

		protected ReadyForGooglePaymentRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/models/ReadyForGooglePaymentRequest", typeof (ReadyForGooglePaymentRequest));

		[Register (".ctor", "()V", "")]
		public  unsafe ReadyForGooglePaymentRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached marshalling delegate for the getter, which stays null until
		/// GetIsExistingPaymentMethodRequiredHandler is first called.
		/// </summary>
		static Delegate cb_isExistingPaymentMethodRequired;
#pragma warning disable 0169
		static Delegate GetIsExistingPaymentMethodRequiredHandler ()
		{
			if (cb_isExistingPaymentMethodRequired == null)
				cb_isExistingPaymentMethodRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExistingPaymentMethodRequired);
			return cb_isExistingPaymentMethodRequired;
		}

		static bool n_IsExistingPaymentMethodRequired (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming Java reference owned by the caller, because the
			// peer lookup must not release a reference that JNI passed into the callback.
			global::Com.Braintreepayments.Api.Models.ReadyForGooglePaymentRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Models.ReadyForGooglePaymentRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsExistingPaymentMethodRequired;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsExistingPaymentMethodRequired {
			[Register ("isExistingPaymentMethodRequired", "()Z", "GetIsExistingPaymentMethodRequiredHandler")]
			get {
				const string __id = "isExistingPaymentMethodRequired.()Z";
				try {
					// Uses virtual dispatch on the Java side, so a Java subclass override of the
					// getter is honoured.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the setter's callback, filled by
		/// GetExistingPaymentMethodRequired_ZHandler the first time it is used.
		/// </summary>
		static Delegate cb_existingPaymentMethodRequired_Z;
#pragma warning disable 0169
		static Delegate GetExistingPaymentMethodRequired_ZHandler ()
		{
			if (cb_existingPaymentMethodRequired_Z == null)
				cb_existingPaymentMethodRequired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_ExistingPaymentMethodRequired_Z);
			return cb_existingPaymentMethodRequired_Z;
		}

		static IntPtr n_ExistingPaymentMethodRequired_Z (IntPtr jnienv, IntPtr native__this, bool existingPaymentMethodRequired)
		{
			global::Com.Braintreepayments.Api.Models.ReadyForGooglePaymentRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Models.ReadyForGooglePaymentRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new local JNI reference, which Java receives as
			// the native method's return value.
			return JNIEnv.ToLocalJniHandle (__this.ExistingPaymentMethodRequired (existingPaymentMethodRequired));
		}
#pragma warning restore 0169

		[Register ("existingPaymentMethodRequired", "(Z)Lcom/braintreepayments/api/models/ReadyForGooglePaymentRequest;", "GetExistingPaymentMethodRequired_ZHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Models.ReadyForGooglePaymentRequest ExistingPaymentMethodRequired (bool existingPaymentMethodRequired)
		{
			const string __id = "existingPaymentMethodRequired.(Z)Lcom/braintreepayments/api/models/ReadyForGooglePaymentRequest;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is packed into a single-slot argument array on the stack, which matches
				// the (Z) parameter in the JNI signature.
				__args [0] = new JniArgumentValue (existingPaymentMethodRequired);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper lookup take over the returned local reference
				// and release it.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Models.ReadyForGooglePaymentRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
