using System;


/// <summary>
/// One parsed activity-monitor line; every field is a trimmed, non-null string taken from fixed
/// columns.
/// </summary>
internal class TopRow
{
   private readonly string namespaceName;

   private readonly string totalTime;

   private readonly string readTime;

   private readonly string writeTime;

   internal TopRow(string ns, string total, string read, string write)
   {
      if (ns == null)
         throw new ArgumentNullException("ns");

      if (total == null)
         throw new ArgumentNullException("total");

      if (read == null)
         throw new ArgumentNullException("read");

      if (write == null)
         throw new ArgumentNullException("write");

      this.namespaceName = ns;
      this.totalTime = total;
      this.readTime = read;
      this.writeTime = write;
   }

   internal string NamespaceName
   {
      get
      {
         return this.namespaceName;
      }
   }

   internal string TotalTime
   {
      get
      {
         return this.totalTime;
      }
   }

   internal string ReadTime
   {
      get
      {
         return this.readTime;
      }
   }

   internal string WriteTime
   {
      get
      {
         return this.writeTime;
      }
   }
}
