using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;
using Microsoft.CodeAnalysis.Text;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using RalviDex.Linq;
using SolbeDex.MongoDB.Models;


internal sealed class LinqQueryCompiler
{       // compiles a LINQ query snippet, runs it against the database and turns the results into BSON documents


	// counter used to give every compiled assembly its own name
	private static int assemblyCounter;

	// paths of the extra assemblies the snippet refers to
	private readonly string[] referencePaths;
	// source code of the snippet
	private readonly string sourceCode;
	// database the query runs against
	private readonly LinqDatabase database;


	// constructor
	internal LinqQueryCompiler(string[] referencePaths, string
		sourceCode, LinqDatabase database)
	{ // constructor for three parameters
		// the reference paths must not be null
		this.referencePaths = referencePaths ??
				throw new ArgumentNullException(StringLookup.GetString(-1399390301));
		// the source code must not be null
		this.sourceCode = sourceCode ??
				throw new ArgumentNullException(StringLookup.GetString(-1399390282));
		// the database must not be null
		this.database = database ??
				throw new ArgumentNullException(StringLookup.GetString(-1399390279));
	} // constructor for three parameters


	// runs the query snippet on a worker thread
	internal async Task<DocumentBatch>
		ExecuteAsync(CancellationToken cancellationToken)
	{
		// Task.Run gets the token too, so a token cancelled before start keeps the snippet from
		// compiling at all; once running, only ConvertResults checks it.
		return await Task.Run(() =>
		{
			// compile the snippet
			Assembly assembly = CompileAssembly();
			// let the runtime find the referenced assemblies while the query runs
			AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;

			// Compile errors are thrown above this try, so they reach the awaiting caller instead
			// of the error box; only run and conversion errors are caught here.
			try
			{
				// The query runs inside the try so that a throwing snippet is shown to the user
				// and turned into an empty batch instead of failing the task.
				IEnumerable results = database.ExecuteQuery(assembly, StringLookup.GetString(-1399390488), typeof(IntegerValue), typeof(ResultViewDialog));
				// convert the query results into BSON documents
				return ConvertResults(results, cancellationToken);
			}
			catch (Exception ex)
			{
				// An OperationCanceledException from ConvertResults is caught here too, so
				// cancelling mid-conversion also shows the error box and returns an empty batch.
				SolbeDex.Forms.MsgBox2.ShowError(ex);
				// The empty batch carries no documents and an empty report, so callers must accept
				// a null document list.
				return new DocumentBatch(null, string.Empty);
			}
			finally
			{  // remove the resolve handler again
				// The handler is removed in finally so that repeated runs never stack handlers on
				// the process-wide event.
				AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssembly;
			}
		}, cancellationToken);
	}


	// compiles the snippet into an in-memory assembly
	private Assembly CompileAssembly()
	{
		// Nothing is ever written to symbolStream, so the assembly always loads with an empty
		// symbol stream.
		MemoryStream peStream,
			symbolStream;

		// Fixed references come first and the running assembly last, so the snippet can use this
		// program's own types; one path appears twice in the list.
		List<PortableExecutableReference>
			references = new List<PortableExecutableReference>
			{
				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390260)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390241)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390216)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390438)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390410)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390378)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390347)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391075)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391050)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391029)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390241)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391007)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399390977)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391210)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391185)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391155)),

				MetadataReference.CreateFromFile(StringLookup.GetString(-1399391130)),

				MetadataReference.CreateFromFile(Assembly.GetExecutingAssembly().Location)
			};
		// Each extra path must point to an existing file, since CreateFromFile throws on a missing
		// one before compiling starts.
		foreach (string referencePath in referencePaths)
		{ // add the extra references
			references.Add(MetadataReference.CreateFromFile(referencePath));
		}



		// Hashing with SHA-1 gives the source text a checksum.
		SourceText
			sourceText = SourceText.From(sourceCode, null, SourceHashAlgorithm.Sha1);

		// compilation options for a library with overflow checks
		var
			compilationOptions = new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, false, null, null, null, null, OptimizationLevel.Debug, false, false, null, null, default, null, Microsoft.CodeAnalysis.Platform.AnyCpu, ReportDiagnostic.Default, 4, null, true, false, null, null, null, null, null, false, MetadataImportOptions.Public, NullableContextOptions.Disable).WithOverflowChecks(true).WithOptimizationLevel(OptimizationLevel.Release);



		// parse options for C# 9
		CSharpParseOptions parseOptions = CSharpParseOptions.Default.WithLanguageVersion(LanguageVersion.CSharp9);

		// parse the source into a syntax tree
		SyntaxTree
			syntaxTree = CSharpSyntaxTree.ParseText(sourceText, parseOptions);

		// emit options
		EmitOptions
			emitOptions = new EmitOptions(false, default, null, null, 0, 0UL, false, default, null, false, true, default, default, null, null).WithRuntimeMetadataVersion(StringLookup.GetString(-1399390839));

		// every compilation gets its own assembly name
		string assemblyName = StringLookup.GetString(-1399390842) + (++assemblyCounter) + StringLookup.GetString(-1399414348);

		// create the compilation
		CSharpCompilation
			compilation = CSharpCompilation.Create(assemblyName, new[] { syntaxTree },

				references, compilationOptions);

		// streams for the assembly and its symbols
		peStream = new MemoryStream();

		symbolStream = new MemoryStream();

		// emit the assembly
		EmitResult
			emitResult = compilation.Emit(peStream,

				null, null, null, null, emitOptions, null,

				null, null, null, default);

		// if the compilation failed, collect the errors
		if (!emitResult.Success)
		{

			// Only reached on failure; warnings are listed along with the errors that caused it.
			var
				diagnostics = emitResult.Diagnostics;

			// The builder starts with a fixed heading, and each diagnostic adds one line.
			StringBuilder
				errors = new(StringLookup.GetString(-1399390818));
			foreach (var diagnosticItem in diagnostics)
			{
				Diagnostic
					diagnostic = diagnosticItem;

				string
					position = string.Empty;

				// if the error lies in the source, add its line and column
				if (diagnostic.Location
					.IsInSource)
				{
					var
						lineSpan = diagnostic.Location
						.GetLineSpan();

					// Roslyn positions are zero-based, so a first-column error at the top prints
					// as line 1, column 1.
					var
						start = lineSpan.StartLinePosition;
					position = StringLookup.GetString(-1399684200) + (start.Line + 1) + StringLookup.GetString(-1399676694) + (start.Character + 1) + StringLookup.GetString(-1399715818);
				}
				// write a line to the errors
				errors.AppendLine(position + diagnostic.GetMessage());
			}
			// The full error text travels in the exception to the caller of ExecuteAsync.
			throw new
				LinqProcessCompilerError(errors.ToString());
		}

		// rewind the streams
		peStream.Position = 0L;
		// Both streams are rewound because LoadFromStream reads from the current position.
		symbolStream.Position = 0L;
		// load the compiled assembly
		return System.Runtime.Loader.AssemblyLoadContext.Default.LoadFromStream(peStream,
			symbolStream);
	}

	// looks for a requested assembly beside the extra references
	private Assembly ResolveAssembly(object sender, ResolveEventArgs args)
	{
		// Paths are searched in the given order, and the first directory holding a matching file
		// wins.
		foreach (string referencePath in referencePaths)
		{
			// A path with no directory part yields null here and is skipped.
			if (Path.GetDirectoryName(referencePath) is { } directory)
			{
				string
					simpleName = GetSimpleName(args.Name);
				string
					candidate = Path.Combine(directory, simpleName) + StringLookup.GetString
						(-1399414348);
				// try the second extension if the first file is missing
				if (!File.Exists(candidate))
				{
					candidate = Path.Combine(directory,
							simpleName) +
						StringLookup.GetString(-1399390794);
				}

				if (File.Exists(candidate))
				{
					// LoadFile loads the file on every hit; the handler keeps no cache of its own.
					return Assembly.LoadFile(candidate);
				}
			}
		}

		// Returning null lets the runtime report the assembly as not found.
		return null;
	}

	// cuts the assembly name at the first separator
	private static string
		GetSimpleName(string
			fullName)
	{
		// Full names put version and culture after the separator, so cutting there leaves the
		// plain file name.
		int
			separatorIndex = fullName.IndexOf(StringLookup.GetString(-1399676694),
				StringComparison.Ordinal);
		if (separatorIndex != -1)
		{
			return fullName.Substring(0,
				separatorIndex);
		}

		return fullName;
	}

	// converts the query results into BSON documents or a text report
	private static DocumentBatch ConvertResults(
		IEnumerable
			results, CancellationToken
				cancellationToken)
	{
		StringBuilder
			report = new();
		List<BsonDocument>
			documents = new();
		var
			convertible = true;

		// item counter
		var
			index = 0;
		foreach (object
					item in
				results)
		{
			cancellationToken.
				ThrowIfCancellationRequested();
			// Value types are only written as text and never counted against the document list.
			if (item is ValueType)
			{ // value types are written to the report
				report.AppendLine(item.ToString());
			}
			else
			{
				// After the first failed item no further serialization is tried, so one bad item
				// costs at most one exception.
				if (convertible)
				{
					try
					{
						Type
							itemType = item.GetType();

						IBsonSerializer
							serializer = BsonSerializer.LookupSerializer(
								itemType);

						BsonDocument
							document = item.ToBsonDocument(itemType,
								serializer);

						documents.Add(document);
					}
					catch (Exception
							ex)
					{ // on a conversion error, drop the documents and report the error
						// Documents already built are dropped so the batch is never a partial mix
						// of documents and report.
						documents.Clear();
						convertible = false;
						report.AppendLine(StringLookup.GetString(-1399658498) + ProcessHelper.GetExceptionText(ex));
					}
				}

				// From the failing item on, each reference item adds a line with its index and
				// type; earlier converted items get no line.
				if (!
						convertible)
					report.
						AppendLine(

							StringLookup.GetString(-1399390791) + index + StringLookup.GetString(-1399656240) + item.GetType() + StringLookup.GetString(-1399411608));
			}

			// The index counts all items, value types included, so report positions match the
			// source sequence.
			index++;
		}

		// An empty sequence still yields a report line, so the caller never receives a blank
		// report for zero results.
		if (index ==
			0)
			report
				.AppendLine(
					StringLookup.GetString(-1399390771));

		// Documents come back only if at least one converted and none failed; value-type lines are
		// then discarded with the report.
		return documents
			.Count != 0 &
			convertible
			? new
				DocumentBatch(documents, string.Empty)
			: new
				DocumentBatch
				(null,
					report.ToString());
	}
}
