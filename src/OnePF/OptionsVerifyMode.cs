namespace OnePF
{
	/// <summary>
	/// Default mode is VERIFY_EVERYTHING; VERIFY_SKIP relies on OpenIAB's own check because Google
	/// Play does not verify purchases.
	/// </summary>
	public enum OptionsVerifyMode {
		VERIFY_EVERYTHING,	// Check all keys and signatures. Default mode
		VERIFY_SKIP, 		// Check only purchases in app. OpenIAB does verifying itself (GooglePlay does not verify purchases)
		VERIFY_ONLY_KNOWN	// Check only known keys. Let open store decide whether to verify purchases in app.
	}
	
}
