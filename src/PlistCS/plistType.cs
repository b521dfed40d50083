namespace PlistCS {
	/// <summary>
	/// Type of plist file.
	/// </summary>
	public enum plistType {
		/// <summary>
		/// Detect type 
		/// </summary>
		Auto,
		/// <summary>
		/// Binary format
		/// </summary>
		Binary,
		/// <summary>
		/// Apple Xml format.
		/// </summary>
		Xml
	}
}
