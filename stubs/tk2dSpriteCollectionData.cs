// Stand-in for the 2D Toolkit sprite collection type that ISpriteCollectionForceBuild names.
public class tk2dSpriteCollectionData { }
