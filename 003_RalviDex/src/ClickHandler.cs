// Parameterless click/open/close notification (IEventHost, IServerView2, ButtonPanelBinder).
public delegate void ClickHandler();
