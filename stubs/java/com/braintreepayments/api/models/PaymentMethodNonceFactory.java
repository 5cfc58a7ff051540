// Stand-in for the bound Java library's PaymentMethodNonceFactory, written from the binding's callers
// and the wallet's payment data (paymentMethodData.tokenizationData.token, a string).
package com.braintreepayments.api.models;

import org.json.JSONException;
import org.json.JSONObject;

public class PaymentMethodNonceFactory {
	public PaymentMethodNonceFactory() {
	}

	public static JSONObject extractPaymentMethodToken(String paymentDataString) throws JSONException {
		String token = new JSONObject(paymentDataString)
				.getJSONObject("paymentMethodData")
				.getJSONObject("tokenizationData")
				.getString("token");
		return new JSONObject(token);
	}
}
