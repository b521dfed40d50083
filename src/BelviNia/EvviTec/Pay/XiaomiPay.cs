namespace BelviNia.EvviTec.Pay {
	public class XiaomiPay : PayBase {
		public XiaomiPay() : base ("com.evvitec.pay.XiaomiPay") { }
	}
}
