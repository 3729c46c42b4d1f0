using System;

/// <summary>
/// Rappresenta una voce del menu di completamento automatico
/// </summary>
public class AutocompleteItem
{
	#region Constructors
	
	/// <summary>
	/// Costruttore vuoto
	/// </summary>
	public AutocompleteItem()
	{
	}
	
	/// <summary>
	/// Costruttore principale
	/// </summary>
	/// <param name="name">Nome della voce</param>
	public AutocompleteItem(string name)
	{
		this.Name = name;
	}
	
	/// <summary>
	/// Costruttore parziale
	/// </summary>
	/// <param name="name">Nome della voce</param>
	/// <param name="imageIndex">Indice dell'immagine della voce</param>
	public AutocompleteItem(string name, int imageIndex): this(name)
	{
		this.Index = imageIndex;
	}
	
	/// <summary>
	/// Costruttore parziale
	/// </summary>
	/// <param name="name">Nome della voce</param>
	/// <param name="imageIndex">Indice dell'immagine della voce</param>
	/// <param name="caption">Testo usato nella visualizzazione</param>
	public AutocompleteItem(string name, int imageIndex, string caption): this(name, imageIndex)
	{
		this.caption = caption;
	}
	
	/// <summary>
	/// Costruttore completo
	/// </summary>
	/// <param name="name">Nome della voce</param>
	/// <param name="imageIndex">Indice dell'immagine della voce</param>
	/// <param name="caption">Testo usato nella visualizzazione</param>
	/// <param name="prefix">Prefisso</param>
	/// <param name="suffix">Suffisso</param>
	public AutocompleteItem(string name, int imageIndex, string caption, string prefix, string suffix): this(name, imageIndex, caption)
	{
		this.prefix = prefix;
		this.suffix = suffix;
	}
	
	#endregion
	
	#region Local methods
	
	public virtual string GetName()
	{
		return this.Name;
	}
	
	/// <summary>
	/// Confronta la voce con il testo digitato
	/// </summary>
	/// <param name="text">Testo digitato</param>
	public virtual MatchKind GetMatchKind(string text)
	{
		// The prefix match ignores case, but the equality test does not. With Name "find", typing
		// "fi" or "FIND" shows the item, while "find" hides it. Empty text shows every item with a
		// non-empty name.
		if (this.Name.StartsWith(text, StringComparison.InvariantCultureIgnoreCase) && this.Name != text)
			return MatchKind.VisibleAndSelected;
		else
			return MatchKind.Hidden;
	}
	
	public override string ToString()
	{
		// A null caption falls back to Name; an empty caption is shown as empty.
		return this.caption ?? this.Name;
	}
	
	/// <summary>
	/// Consente l'esecuzione di codice personalizzato quando la voce viene scelta
	/// </summary>
	public virtual void OnActivated(AutocompleteMenu menu, OwnerEventArgs e)
	{
	}
	
	#endregion
	
	#region Properties
	
	public string Name;
	
	public object Tag;
	
	/// <summary>
	/// Stays -1 unless a constructor taking imageIndex is used.
	/// </summary>
	public int Index = -1;
	
	private string prefix;
	private string suffix;
	private string caption;
	
	private AutocompleteMenu owner;
	
	public AutocompleteMenu GetOwner() {
		return owner;
	}
	
	/// <summary>
	/// Internal, so the owning menu can only be set from within this assembly.
	/// </summary>
	internal void SetOwner(AutocompleteMenu menu) {
		this.owner = menu;
	}
	
	public virtual string GetPrefix() {
		return prefix;
	}
	
	public virtual void SetPrefix(string value) {
		prefix = value;
	}
	
	public virtual string GetSuffix() {
		return suffix;
	}
	
	public virtual void SetSuffix(string value) {
		suffix = value;
	}
	
	public virtual string GetCaption() {
		return caption;
	}
	
	public virtual void SetCaption(string value) {
		caption = value;
	}
	
	public virtual System.Drawing.Color GetBackColor() {
		return System.Drawing.Color.Transparent;
	}
	
	public virtual void SetBackColor(System.Drawing.Color value) {
		// Colors are fixed at Transparent here. A subclass that wants colors must override both
		// the getter and the setter, or setting throws.
		throw new NotImplementedException("Override this property to change color");
	}
	
	public virtual System.Drawing.Color GetForeColor() {
		return System.Drawing.Color.Transparent;
	}
	
	public virtual void SetForeColor(System.Drawing.Color value) {
		throw new NotImplementedException("Override this property to change color");
	}
	
	#endregion
}
