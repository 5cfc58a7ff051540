/*
 * Prints the token extracted from payment data read on standard input, or the Java error with exit
 * code 1, and then prints a request's flag, a GooglePayment object's text and the version name.
 */
using System;
using Com.Braintreepayments.Api;
using Com.Braintreepayments.Api.Googlepayment;
using Com.Braintreepayments.Api.Models;

try {
	Console.WriteLine ("token: " + PaymentMethodNonceFactory.ExtractPaymentMethodToken (Console.In.ReadToEnd ()));
} catch (Java.Lang.Throwable e) {
	Console.Error.WriteLine (e.Message);
	return 1;
}
var request = new ReadyForGooglePaymentRequest ().ExistingPaymentMethodRequired (true);
Console.WriteLine ("existing payment method required: " + request.IsExistingPaymentMethodRequired);
Console.WriteLine ("google payment: " + new GooglePayment ());
Console.WriteLine ("version: " + BuildConfig.VersionName);
return 0;
