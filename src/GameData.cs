public static class GameData {
	public static int MainPlayerID;
}
