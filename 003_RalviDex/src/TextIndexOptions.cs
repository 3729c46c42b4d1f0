/*
 * Holds text index settings: a version starting at 1, a default language and language override
 * starting empty, and a weights document that stays null until SetWeights is called.
 */
using MongoDB.Bson;
using System;
using System.Runtime.CompilerServices;

internal class TextIndexOptions
{
    private int version;
    private string defaultLanguage;
    private string languageOverride;
    /// <summary>
    /// Unlike the strings, weights has no default, so a reader must handle null.
    /// </summary>
    private BsonDocument weights;

    internal TextIndexOptions()
    {
        this.SetVersion(1);
        this.SetDefaultLanguage(string.Empty);
        this.SetLanguageOverride(string.Empty);
    }

    [SpecialName]
    internal int Version()
    {
        return this.version;
    }

    [SpecialName]
    internal void SetVersion(int value)
    {
        this.version = value;
    }

    [SpecialName]
    internal string DefaultLanguage()
    {
        return this.defaultLanguage;
    }

    [SpecialName]
    internal void SetDefaultLanguage(string value)
    {
        this.defaultLanguage = value;
    }

    [SpecialName]
    internal string LanguageOverride()
    {
        return this.languageOverride;
    }

    [SpecialName]
    internal void SetLanguageOverride(string value)
    {
        this.languageOverride = value;
    }

    [SpecialName]
    internal BsonDocument Weights()
    {
        return this.weights;
    }

    [SpecialName]
    internal void SetWeights(BsonDocument value)
    {
        this.weights = value;
    }
}
