/*
 * Compiles a piece of C# source at run time into an in-memory assembly, creates its Linq.Query
 * class, calls its GetResult method with the LinqDatabase, and turns the returned sequence into a
 * QueryResult. ExecuteAsync drives the whole path on a pool thread. It hooks AssemblyResolve,
 * calls CompileAssembly, invokes the query and hands the items to CollectResult, and it unhooks
 * the resolver even when a step throws. While the resolver is hooked, OnAssemblyResolve looks for
 * requested assemblies beside the supplied class libraries. Every call compiles and loads a fresh
 * assembly; nothing is kept between runs.
 */
using MongoDB.Bson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RalviDex.Linq;

internal class DynamicLinqRunner
{
    /// <summary>
    /// The query source must declare a class Query in namespace Linq with a method GetResult; the
    /// first two are joined as "Linq.Query" for CreateInstance and the third is the name passed to
    /// InvokeMember.
    /// </summary>
    internal const string LinqNamespace = "Linq";
    internal const string QueryClassName = "Query";
    internal const string ResultMethodName = "GetResult";
    /// <summary>
    /// Assemblies the query is compiled against, passed to the compiler as given; their directories
    /// are also where OnAssemblyResolve searches.
    /// </summary>
    private readonly string[] classLibraries;
    private readonly string code;
    private readonly LinqDatabase linqDatabase;

    internal DynamicLinqRunner(string[] classLibraries, string code, LinqDatabase linqDatabase)
    {
        // Null or empty library lists are rejected, so CompileAssembly and OnAssemblyResolve
        // always have at least one entry; for code only null is rejected, so an empty string
        // passes.
        if (classLibraries == null)
        {
            throw new System.ArgumentNullException("classLibraries");
        }
        if (classLibraries.Length == 0)
        {
            throw new System.ArgumentException("Length of classLibraries cannot be zero.", "classLibraries");
        }
        if (code == null)
        {
            throw new System.ArgumentNullException("code");
        }
        if (linqDatabase == null)
        {
            throw new System.ArgumentNullException("linqDatabase");
        }
        this.classLibraries = classLibraries;
        this.code = code;
        this.linqDatabase = linqDatabase;
    }

    internal async Task<QueryResult> ExecuteAsync(CancellationToken cancellationToken)
    {
        // The token only keeps the task from starting; once it runs, cancellation is seen only
        // between items in CollectResult, so compilation and the GetResult call itself run to the
        // end.
        return await Task.Run<QueryResult>(new Func<QueryResult>(() =>
        {
            // The resolver is attached before compiling so that assemblies the query needs when it
            // is instantiated or run can be found next to the class libraries; the finally block
            // detaches it with an equal delegate built from the same method and target.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.OnAssemblyResolve);
            try
            {
                Assembly assembly = this.CompileAssembly();
                // CreateInstance returns null when no type of that full name exists, and that case
                // is turned into a LinqExecutionException naming the expected class.
                object instance = assembly.CreateInstance(string.Format("{0}.{1}", DynamicLinqRunner.LinqNamespace, DynamicLinqRunner.QueryClassName));
                if (instance == null)
                {
                    throw new LinqExecutionException(string.Format("Class {0}.{1} not found.", DynamicLinqRunner.LinqNamespace, DynamicLinqRunner.QueryClassName));
                }
                // GetResult receives the LinqDatabase as its only argument; a return value that is
                // not IEnumerable, null included, yields null from the as-cast and is reported as
                // an error.
                IEnumerable items = instance.GetType().InvokeMember(DynamicLinqRunner.ResultMethodName, BindingFlags.InvokeMethod, null, instance, new object[] { this.linqDatabase }) as IEnumerable;
                if (items == null)
                {
                    throw new LinqExecutionException(string.Format("{0}() method should return IEnumerable.", DynamicLinqRunner.ResultMethodName));
                }
                return DynamicLinqRunner.CollectResult(items, cancellationToken);
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(this.OnAssemblyResolve);
            }
        }), cancellationToken);
    }

    /// <summary>
    /// Compiles this.code into an in-memory library and returns it, or throws
    /// LinqExecutionException listing every compiler error.
    /// </summary>
    private Assembly CompileAssembly()
    {
        Dictionary<string, string> providerOptions = new Dictionary<string, string>()
        {
            {
                "CompilerVersion",
                "v4.0"
            }
        };
        CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp", providerOptions);
        CompilerParameters parameters = new CompilerParameters()
        {
            GenerateExecutable = false,
            GenerateInMemory = true,
            // The driver assemblies below are found beside the program, whatever the current folder.
            CompilerOptions = string.Format("/lib:\"{0}\"", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))
        };
        // Caller libraries are referenced first, then System.Core, the MongoDB assemblies found
        // through /lib, and the running assembly itself so query code can use types such as
        // LinqDatabase.
        string[] libraries = this.classLibraries;
        for (int i = 0; i < libraries.Length; i++)
        {
            string library = libraries[i];
            parameters.ReferencedAssemblies.Add(library);
        }
        parameters.ReferencedAssemblies.Add("System.Core.dll");
        parameters.ReferencedAssemblies.Add("MongoDB.Bson.dll");
        parameters.ReferencedAssemblies.Add("MongoDB.Driver.dll");
        parameters.ReferencedAssemblies.Add("MongoDB.Driver.Legacy.dll");
        parameters.ReferencedAssemblies.Add("MongoDB.Driver.Core.dll");
        parameters.ReferencedAssemblies.Add("MongoDB.Common.dll");
        parameters.ReferencedAssemblies.Add("MongoDB.Driver.GridFS.dll");
        parameters.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);
        CompilerResults results = provider.CompileAssemblyFromSource(parameters, new string[] { this.code });
        if (results.Errors.HasErrors)
        {
            StringBuilder message = new StringBuilder("Compiler Error:\r\n");
            foreach (CompilerError error in results.Errors)
            {
                message.AppendLine(string.Format("Line {0},{1}: {2}", error.Line, error.Column, error.ErrorText));
            }
            throw new LinqExecutionException(message.ToString());
        }
        return results.CompiledAssembly;
    }

    /// <summary>
    /// Called by the runtime when an assembly cannot be found; it tries each class library's
    /// directory in order and loads the first match, and returns null when none matches so the
    /// normal load failure follows.
    /// </summary>
    private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        string[] libraries = this.classLibraries;
        for (int i = 0; i < libraries.Length; i++)
        {
            string library = libraries[i];
            string directory = Path.GetDirectoryName(library);
            if (directory != null)
            {
                string name = DynamicLinqRunner.GetSimpleName(args.Name);
                string path = Path.Combine(directory, name) + ".dll";
                if (!File.Exists(path))
                {
                    path = Path.Combine(directory, name) + ".exe";
                }
                if (File.Exists(path))
                {
                    return Assembly.LoadFile(path);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the text before the first comma; a name without a comma comes back unchanged.
    /// </summary>
    private static string GetSimpleName(string fullName)
    {
        int index = fullName.IndexOf(",", StringComparison.Ordinal);
        if (index != -1)
        {
            return fullName.Substring(0, index);
        }
        return fullName;
    }

    /// <summary>
    /// Enumerates the query's items and returns either the BSON documents with empty text, when
    /// every non-value item converted, or one text block with no documents.
    /// </summary>
    private static QueryResult CollectResult(IEnumerable items, CancellationToken cancellationToken)
    {
        StringBuilder text = new StringBuilder();
        List<BsonDocument> documents = new List<BsonDocument>();
        bool allDocuments = true;
        int index = 0;
        foreach (object item in items)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Value-type items are never converted; their ToString text goes into the text block
            // whatever mode is active.
            if (item is ValueType)
            {
                text.AppendLine(item.ToString());
            }
            else
            {
                // The first failed conversion switches to text mode for good: the documents
                // gathered so far are written as JSON lines and the list is cleared. This item and
                // each later reference item then get an "Unable to get JSON" line with their
                // zero-based position. Example: for the items [docA, 5, x] where x fails, the
                // lines are "5", then docA's JSON, then "Item 2 of ... type".
                if (allDocuments)
                {
                    try
                    {
                        documents.Add(BsonExtensionMethods.ToBsonDocument<object>(item));
                    }
                    catch
                    {
                        foreach (BsonDocument document in documents)
                        {
                            text.AppendLine(BsonExtensionMethods.ToJson<BsonDocument>(document));
                        }
                        documents.Clear();
                        allDocuments = false;
                    }
                }
                if (!allDocuments)
                {
                    text.AppendLine(string.Format("Item {0} of {1} type. Unable to get JSON.", index, item.GetType()));
                }
            }
            ++index;
        }
        // The index counts every item, value types included, so "Empty result." appears only when
        // the sequence yielded nothing.
        if (index == 0)
        {
            text.AppendLine("Empty result.");
        }
        // Documents are returned only when at least one converted and none failed; the text from
        // any value-type items is not part of that result.
        if (documents.Count != 0 & allDocuments)
        {
            return new QueryResult(documents, string.Empty);
        }
        return new QueryResult(null, text.ToString());
    }
}
