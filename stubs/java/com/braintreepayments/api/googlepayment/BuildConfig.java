// Stand-in for the bound Java library's BuildConfig, written from the binding's callers; the binding
// keeps its constants itself.
package com.braintreepayments.api.googlepayment;

public final class BuildConfig {
	public BuildConfig() {
	}
}
