/// <summary>
/// Immutable pair of a name string and a boolean flag, both fixed by the constructor and read
/// through GetName and GetFlag.
/// </summary>
internal sealed class NamedFlag
{
   private readonly string name;

   private readonly bool flag;

   internal NamedFlag(string documentsPath, bool hasEncryptedContent)
   {
      this.name = documentsPath;
      this.flag = hasEncryptedContent;
   }

   internal string GetName()
   {
      return this.name;
   }

   internal bool GetFlag()
   {
      return this.flag;
   }
}
