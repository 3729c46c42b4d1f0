using System;

namespace SolbeDex.MongoDB.Models;

/// <summary>
/// Exception for errors from the C# Linq Translator/Compiler. 
/// </summary>
public class LinqProcessCompilerError : Exception
{
    /// <summary>
    /// Creates a new instance of the Linq process compiler error.
    /// </summary>
    /// <param name="message">The error message.</param>
    public LinqProcessCompilerError(string message) : base(message)
    {

    }
}
