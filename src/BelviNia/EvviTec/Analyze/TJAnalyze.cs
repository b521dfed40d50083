namespace BelviNia.EvviTec.Analyze {
	public class TJAnalyze : AnalyzeBase {
		public TJAnalyze() : base ("com.evvitec.analyze.TJAnalyze") { }
	}
}
