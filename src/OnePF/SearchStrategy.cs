namespace OnePF {
	/// <summary>
	/// Explicit values are set, so renumbering members would change the strategy the numbers
	/// select.
	/// </summary>
	public enum SearchStrategy {
		/// <summary>
		/// Only look for store which installed application. Another app-based billing store can be chosen by user
		/// </summary>
		INSTALLER = 0,
		/// <summary>
		/// Try find any known store. If found many - let user choose. Allows user to select prefered method, not installed by him 
		/// </summary>
		BEST_FIT = 1,
		/// <summary>
		/// First try to get installer store, use it if any. If no installer store found, then do BEST_FIT strategy
		/// </summary>
		INSTALLER_THEN_BEST_FIT = 2,
	};

}
