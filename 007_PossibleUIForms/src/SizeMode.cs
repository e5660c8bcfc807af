namespace Possible.UI.Forms {
	/// <summary>
	/// Two sizing choices: scroll the content or stretch it keeping ratio.
	/// </summary>
	public enum SizeMode {
		Scrollable,
		RatioStretch
	}
}
