// Stand-in for the bound Java library's ReadyForGooglePaymentRequest, written from the binding's callers.
package com.braintreepayments.api.models;

public class ReadyForGooglePaymentRequest {
	private boolean existingPaymentMethodRequired;

	public ReadyForGooglePaymentRequest() {
	}

	public ReadyForGooglePaymentRequest existingPaymentMethodRequired(boolean existingPaymentMethodRequired) {
		this.existingPaymentMethodRequired = existingPaymentMethodRequired;
		return this;
	}

	public boolean isExistingPaymentMethodRequired() {
		return existingPaymentMethodRequired;
	}
}
