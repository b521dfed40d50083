namespace BelviNia.EvviTec.Tools {
	public static class ConfigUtil {
		/// <summary>
		/// 读取配置文件
		/// </summary>
		/// <returns>The file's text, or null when it cannot be read.</returns>
		public static string ReadConfig(string file){
			try{
				return System.IO.File.ReadAllText (file);
			}catch (System.Exception){
				return null;
			}
		}
	}
}
