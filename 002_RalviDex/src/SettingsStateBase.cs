/// <summary>
/// Holds an enabled flag and an on/off mode and stores both as booleans under two looked-up keys.
/// New instances start disabled and On. LoadFrom defaults each missing key to false, so a store
/// without the mode key loads as Off.
/// </summary>
internal abstract class SettingsStateBase : IEntityWriter {
	private bool isEnabled;

	private ToggleMode mode;

	protected SettingsStateBase() {
		SetIsEnabled(false);
		SetMode(ToggleMode.On);
	}

	public virtual void SaveTo(ISettingsWriter setter) {
		setter.SetBool(StringLookup.GetString(-1399677267), GetIsEnabled());
		setter.SetBool(StringLookup.GetString(-1399677243), GetMode() == ToggleMode.On);
	}

	public virtual void LoadFrom(ISettingsStore reader, int span) {
		SetIsEnabled(reader.GetBool(StringLookup.GetString(-1399677267), false));
		bool isOn = reader.GetBool(StringLookup.GetString(-1399677243), false);
		SetMode(isOn ? ToggleMode.On : ToggleMode.Off);
	}

	public bool GetIsEnabled() {
		return isEnabled;
	}

	public void SetIsEnabled(bool value) {
		isEnabled = value;
	}

	public ToggleMode GetMode() {
		return mode;
	}

	public void SetMode(ToggleMode value) {
		mode = value;
	}
}
