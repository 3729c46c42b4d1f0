using System;

/// <summary>
/// Delegate to create object from existing object
/// </summary>
/// <typeparam name="TResult">Type of the created object.</typeparam>
/// <typeparam name="Texistingobj">Contains existing obj</typeparam>
/// <param name="existingobj">Existing object from which the result is created</param>
/// <returns>Object of result type</returns>
internal delegate TResult Transformer<out TResult, in Texistingobj>(Texistingobj existingobj) where TResult : class, INodeBase where Texistingobj : EntityBase;
