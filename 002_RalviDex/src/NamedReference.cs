/// <summary>
/// Entity that passes its name to EntityBase and adds nothing else.
/// </summary>
internal sealed class NamedReference : EntityBase
{
    internal NamedReference(string nameP)
          : base(nameP)
    {
    }
}
