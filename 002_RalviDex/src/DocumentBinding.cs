/// <summary>
/// Two-way binding between an endpoint source and a view. A change in the view's primary list value
/// is written into the endpoint, and then the view is refreshed. The refresh enables the view only
/// while the endpoint is open and writes the endpoint back into the list. PushToView runs only the
/// refresh.
/// </summary>
internal sealed class DocumentBinding : BindingBase<IEndpointSource, IBeginSource>, IBindable3, IHandlePair<IEndpointSource, IBeginSource>
{
    public DocumentBinding(IEndpointSource endpoint, IBeginSource view) : base(endpoint, view)
  {
    this.GetSecond().GetPrimaryList().AddValueChanged(new ResultHandler3<string>(this.OnValueChanged));
  }

     protected override void  PushToView()
  {
    this.SyncView();
  }

     private void  ApplyEndpoint()
  {
    this.GetFirst().SetEndpoint(this.GetSecond().GetPrimaryList().GetValue());
    this.SyncView();
  }

     private void  SyncView()
  {
    this.GetSecond().GetState().SetEnabled(this.GetFirst().IsOpen());
    this.GetSecond().GetPrimaryList().SetValue(this.GetFirst().GetEndpoint());
  }

     private void  OnValueChanged(IValueHolder4<string> value)
  {
    this.ApplyEndpoint();
  }
}
