using System.Drawing;

/// <summary>
/// The dialogs' pictures. The art is missing, so each one is a blank placeholder of the size of
/// what shows it.
/// </summary>
internal static class ImageResources {
	private static Image Blank(int width, int height) {
		return new Bitmap(width, height);
	}

	public static Image SupportShow() { return Blank(500, 414); }
	public static Image SupportShow_AUS() { return Blank(500, 414); }
	public static Image Support1() { return Blank(139, 33); }
	public static Image Support2() { return Blank(139, 33); }
	public static Image Support3() { return Blank(139, 33); }
	public static Image Support4() { return Blank(139, 33); }
	public static Image amy() { return Blank(466, 386); }
	public static Image anm() { return Blank(139, 33); }
	public static Image ann() { return Blank(139, 33); }
	public static Image ano() { return Blank(139, 33); }
	public static Image anp() { return Blank(139, 33); }
	public static Image ami() { return Blank(12, 11); }
}
