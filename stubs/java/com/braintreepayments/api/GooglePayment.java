// Stand-in for the bound Java library's GooglePayment, written from the binding's callers.
package com.braintreepayments.api;

public class GooglePayment {
	public GooglePayment() {
	}
}
