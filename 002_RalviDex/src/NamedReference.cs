internal sealed class NamedReference : DocumentBase2
{
    internal NamedReference(string nameP)
          : base(nameP)
    {
    }
}
