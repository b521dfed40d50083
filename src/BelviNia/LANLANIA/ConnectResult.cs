/*
 * Reports whether a connection attempt succeeded; SUCCESS is 0 and FAIL is 1.
 */
namespace BelviNia.LANLANIA {
	public enum ConnectResult {
		SUCCESS,
		FAIL
	}
}
