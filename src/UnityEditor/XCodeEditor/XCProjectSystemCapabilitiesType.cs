/*
 * Numbers three Xcode system capabilities explicitly as 0, 1 and 2, so reordering members keeps
 * their values.
 */
namespace UnityEditor.XCodeEditor
{
	public enum XCProjectSystemCapabilitiesType {
		XCProjectSystemCapabilitiesTypeApplePay = 0,
		XCProjectSystemCapabilitiesTypeApplePush = 1,
		XCProjectSystemCapabilitiesTypeAppleiCloud = 2,
	};
}
