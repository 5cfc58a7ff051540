/*
 * Checks the bound payment classes against live Java objects. Constructors must produce objects of
 * the expected Java class. Token extraction must return the token or raise a JSONException as
 * Java.Lang.Throwable. The request flag's setter must chain and read back. The generated type
 * registrations must resolve mapped names.
 */
using System;
using System.Reflection;
using Com.Braintreepayments.Api;
using Com.Braintreepayments.Api.Googlepayment;
using Com.Braintreepayments.Api.Models;
using Xunit;

public class BindingTests {
	/// <summary>
	/// The token field is itself JSON, escaped inside the outer object, and the extraction test
	/// expects it back unescaped as {"androidPayCards":[{"nonce":"fake-nonce"}]}.
	/// </summary>
	const string PaymentData = "{\"apiVersion\":2,\"paymentMethodData\":{\"type\":\"CARD\",\"tokenizationData\":{\"type\":\"PAYMENT_GATEWAY\",\"token\":\"{\\\"androidPayCards\\\":[{\\\"nonce\\\":\\\"fake-nonce\\\"}]}\"}}}";

	[Fact]
	public void ConstructorsMakeLiveJavaObjectsOfTheirClass ()
	{
		// A Java object's default toString is its class name, '@' and a hash, so this prefix shows
		// that the peer wraps a real instance of that class.
		Assert.StartsWith ("com.braintreepayments.api.GooglePayment@", new GooglePayment ().ToString ());
		Assert.StartsWith ("com.braintreepayments.api.googlepayment.BuildConfig@", new BuildConfig ().ToString ());
	}

	[Fact]
	public void ExtractPaymentMethodTokenReturnsTheToken ()
	{
		Assert.Equal ("{\"androidPayCards\":[{\"nonce\":\"fake-nonce\"}]}", PaymentMethodNonceFactory.ExtractPaymentMethodToken (PaymentData).ToString ());
	}

	[Theory]
	[InlineData ("")]
	[InlineData ("{}")]
	[InlineData ("{\"paymentMethodData\":{}}")]
	[InlineData ("{\"paymentMethodData\":{\"tokenizationData\":{}}}")]
	[InlineData ("{\"paymentMethodData\":{\"tokenizationData\":{\"token\":\"not json\"}}}")]
	public void ExtractPaymentMethodTokenRefusesBadPaymentData (string paymentData)
	{
		var e = Assert.Throws<Java.Lang.Throwable> (() => PaymentMethodNonceFactory.ExtractPaymentMethodToken (paymentData));
		Assert.StartsWith ("org.json.JSONException: ", e.Message);
	}

	[Fact]
	public void ExistingPaymentMethodRequiredChainsAndReadsBack ()
	{
		var request = new ReadyForGooglePaymentRequest ();
		Assert.False (request.IsExistingPaymentMethodRequired);
		Assert.Same (request, request.ExistingPaymentMethodRequired (true));
		Assert.True (request.IsExistingPaymentMethodRequired);
		Assert.False (request.ExistingPaymentMethodRequired (false).IsExistingPaymentMethodRequired);
	}

	[Fact]
	public void TypeRegistrationsLookUpMappedTypes ()
	{
		var registrations = typeof (GooglePayment).Assembly.GetType ("Java.Interop.__TypeRegistrations");
		var lookup = registrations.GetMethod ("Lookup", BindingFlags.NonPublic | BindingFlags.Static);
		string [] mappings = { "com/braintreepayments/api/GooglePayment:Com.Braintreepayments.Api.GooglePayment, GooglePayment", "com/example/Gone:Com.Example.Gone, Gone" };
		Assert.Equal (typeof (GooglePayment), lookup.Invoke (null, new object [] { mappings, "com/braintreepayments/api/GooglePayment" }));
		Assert.Null (lookup.Invoke (null, new object [] { mappings, "com/braintreepayments/api/Other" }));
		// A Java name that does appear in the mappings can still give null, as this one does.
		Assert.Null (lookup.Invoke (null, new object [] { mappings, "com/example/Gone" }));
	}
}
