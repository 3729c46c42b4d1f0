/// <summary>
/// Presents a user editor against a group table model. Three commands and four text fields are
/// bound once, in the constructor. LoadFromModel loads the model's roles and database names into
/// the view and writes its header text through SetUserName. It runs in OnApplying and again
/// whenever the model raises its roles-changed event. The view sends edited roles back through
/// SetRoles. It asks for database names through a lookup handler, which fills the out array with
/// exactly what LookupDatabases returns for the given name. OnReverting removes the three handlers
/// registered in the constructor and leaves the bindings in place.
/// </summary>
class LookupPresenter : WindowPresenterBase<IGroupTable, IKeyedSet>, ICloseablePresenter<IGroupTable, IKeyedSet>, IPairedSource<IGroupTable, IKeyedSet>, IViewModel
{
    //Constructors

    public LookupPresenter(IGroupTable subject, IKeyedSet provider, IBinder2 binder)
        : base(subject, provider, binder)
    {
        this.Subject().AddRolesChanged(new RoleListChangedHandler(this.OnModelChanged));
        BindingExtensions.BindTo(this.Subject().ApplyCommand(), this.Provider().ApplyItem());
        BindingExtensions.BindTo(this.Subject().CancelCommand(), this.Provider().CancelItem());
        BindingExtensions.BindTo(this.Subject().ShowCommand(), this.Provider().ShowCommandItem());
        BindingExtensions2.BindTextEditor(this.Subject().UserName(), this.Provider().NameBinding());
        BindingExtensions2.BindTextEditor(this.Subject().Password(), this.Provider().PasswordBinding());
        BindingExtensions2.BindTextEditor(this.Subject().ConfirmPassword(), this.Provider().ConfirmPasswordBinding());
        BindingExtensions2.BindTextEditor(this.Subject().CustomData(), this.Provider().CustomDataBinding());
        this.Provider().AddRolesChanged(new RolesChangedHandler(this.OnRolesChanged));
        this.Provider().AddDbLookup(new DbLookupHandler(this.OnDbLookup));
    }

    //Private methods

    private void OnDbLookup(string name, out string[] databaseNames)
    {
        databaseNames = this.Subject().LookupDatabases(name);
    }

    private void OnModelChanged()
    {
        this.LoadFromModel();
    }

    private void OnRolesChanged()
    {
        this.Subject().SetRoles(this.Provider().Roles());
    }

    //Protected methods

    protected override void OnApplying()
    {
        this.LoadFromModel();
    }

    protected override void OnReverting()
    {
        this.Subject().RemoveRolesChanged(new RoleListChangedHandler(this.OnModelChanged));
        this.Provider().RemoveRolesChanged(new RolesChangedHandler(this.OnRolesChanged));
        this.Provider().RemoveDbLookup(new DbLookupHandler(this.OnDbLookup));
    }

    private void LoadFromModel()
    {
        this.Provider().LoadRoles(this.Subject().Roles());
        this.Provider().SetDbNames(this.Subject().DatabaseNames());
        this.Provider().SetUserName(this.Subject().HeaderText());
    }
}
