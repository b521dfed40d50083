namespace BelviNia.EvviTec.Data {
	public static class DataType {
		static readonly System.Type[] types = { typeof(ChannelBaseDataType), typeof(ChannelAndroidDataType), typeof(ChannelIOSDataType), typeof(ChannelBaseInfoType) };

		/// <summary>
		/// "Enum.Field" for the first enum that declares the field, else the field name.
		/// </summary>
		public static string GetDataTypeName(string field){
			foreach (System.Type type in types) {
				if (System.Enum.IsDefined (type, field)) {
					return type.Name + "." + field;
				}
			}
			return field;
		}
	}
}
