/// <summary>
/// Settable view settings; the constructor starts Title empty and Timeout at zero, and the other
/// properties keep their type defaults.
/// </summary>
internal class ViewOptions {
	public ViewOptions() {
		Title = string.Empty;
		Timeout = 0;
	}

	public int Level { get; set; }

	public int Rank { get; set; }

	public int Column { get; set; }

	public int Row { get; set; }

	public bool IsEnabled { get; set; }

	public string Title { get; set; }

	public int Timeout { get; set; }
}
