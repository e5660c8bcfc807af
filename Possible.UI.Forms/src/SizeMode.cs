namespace Possible.UI.Forms {
	/// <summary>
	/// How a Viewer sizes its image: as is from the top-left corner, as is with scrolling, or
	/// stretched keeping ratio.
	/// </summary>
	public enum SizeMode {
		Scrollable,
		RatioStretch,
		Normal
	}
}
