namespace BelviNia.EvviTec.UmShare {
	public enum Platform {
		Weixin,
		QQ,
		Sina
	}
}
