internal delegate void SettingChangedHandler();
