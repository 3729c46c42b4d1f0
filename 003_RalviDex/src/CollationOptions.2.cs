/*
 * Holds a collation's options as plain fields, copies and compares them field by field, and turns
 * them into a BSON document. The defaults are an empty locale, strength 3, caseFirst Off,
 * alternate NonIgnorable, maxVariable None, and false for the four flags. ToBsonDocument uses
 * CaseFirstConverter, CollationAlternateConverter and MaxVariableConverter for the text of the
 * enum fields. The two converters shown here throw on values they do not know, so serialization
 * depends on the stored values being ones they accept.
 */
using MongoDB.Bson;
using System.Runtime.CompilerServices;
internal class CollationOptions {
    private bool caseLevel;
    private bool numericOrdering;
    private EncodingMode maxVariable;
    private bool backwards;
    private bool normalization;
    /// <summary>
    /// The empty string is the marker that IsEmptyLocale tests for, and with it ToBsonDocument
    /// writes nothing.
    /// </summary>
    private string locale = string.Empty;
    /// <summary>
    /// Strength 3 is what gets written for any locale other than "simple" until SetStrength changes
    /// it.
    /// </summary>
    private int strength = 3;
    private CaseFirstMode caseFirst = CaseFirstMode.Off;
    private AlternateHandling alternate = AlternateHandling.NonIgnorable;
    internal CollationOptions() {
    }
    /// <summary>
    /// Copies through the setters, one per field, and a null other throws on its first getter.
    /// Every field needs a line here and in Equals, or copies and comparisons will ignore it.
    /// </summary>
    public CollationOptions(CollationOptions other) {
        SetLocale(other.GetLocale());
        SetStrength(other.GetStrength());
        SetCaseLevel(other.GetCaseLevel());
        SetCaseFirst(other.GetCaseFirst());
        SetNumericOrdering(other.GetNumericOrdering());
        SetAlternate(other.GetAlternate());
        SetMaxVariable(other.GetMaxVariable());
        SetBackwards(other.GetBackwards());
        SetNormalization(other.GetNormalization());
    }
    /// <summary>
    /// Compares all nine fields by value.
    /// </summary>
    internal bool Equals(CollationOptions other) {
        if (this == other) {
            return true;
        }
        if (other == null) {
            return false;
        }
        // Requires the exact same runtime type, so a subclass instance never equals a base
        // instance, even with equal fields.
        if (GetType() != other.GetType()) {
            return false;
        }
        return GetLocale() == other.GetLocale() && GetStrength() == other.GetStrength() && GetCaseLevel() == other.GetCaseLevel() && GetCaseFirst() == other.GetCaseFirst() && GetNumericOrdering() == other.GetNumericOrdering() && GetAlternate() == other.GetAlternate() && GetMaxVariable() == other.GetMaxVariable() && GetBackwards() == other.GetBackwards() && GetNormalization() == other.GetNormalization();
    }
    /// <summary>
    /// An empty locale gives an empty document. The locale "simple" writes only the locale. Any
    /// other locale also writes the remaining options, leaving out alternate at Default and
    /// maxVariable at None.
    /// </summary>
    internal BsonDocument ToBsonDocument() {
        BsonDocument document = new BsonDocument();
        if (!IsEmptyLocale()) {
            document.Add("locale", (BsonValue)GetLocale());
            if (GetLocale() != "simple") {
                document.Add("caseLevel", (BsonValue)GetCaseLevel());
                // For locale "en" with all defaults, the document holds locale, caseLevel false,
                // caseFirst "off", strength 3, numericOrdering false, alternate (because
                // NonIgnorable is not Default), normalization false and backwards false.
                // maxVariable is skipped.
                document.Add("caseFirst", (BsonValue)CaseFirstConverter.ToName(GetCaseFirst()));
                document.Add("strength", (BsonValue)GetStrength());
                document.Add("numericOrdering", (BsonValue)GetNumericOrdering());
                if (GetAlternate() != AlternateHandling.Default) {
                    document.Add("alternate", (BsonValue)CollationAlternateConverter.ToText(GetAlternate()));
                }
                // MaxVariableConverter maps None to an empty string, so this test keeps an empty
                // maxVariable value out of the document.
                if (GetMaxVariable() != EncodingMode.None) {
                    document.Add("maxVariable", (BsonValue)MaxVariableConverter.ToName(GetMaxVariable()));
                }
                document.Add("normalization", (BsonValue)GetNormalization());
                document.Add("backwards", (BsonValue)GetBackwards());
            }
        }
        return document;
    }
    [SpecialName]
    internal bool IsEmptyLocale() {
        // Compares only with string.Empty, so a null locale does not count as empty.
        return GetLocale() == string.Empty;
    }
    [SpecialName]
    internal string GetLocale() {
        return locale;
    }
    [SpecialName]
    internal void SetLocale(string value) {
        locale = value;
    }
    [SpecialName]
    internal int GetStrength() {
        return strength;
    }
    [SpecialName]
    internal void SetStrength(int value) {
        strength = value;
    }
    [SpecialName]
    internal bool GetCaseLevel() {
        return caseLevel;
    }
    [SpecialName]
    internal void SetCaseLevel(bool value) {
        caseLevel = value;
    }
    [SpecialName]
    internal CaseFirstMode GetCaseFirst() {
        return caseFirst;
    }
    [SpecialName]
    internal void SetCaseFirst(CaseFirstMode value) {
        caseFirst = value;
    }
    [SpecialName]
    internal bool GetNumericOrdering() {
        return numericOrdering;
    }
    [SpecialName]
    internal void SetNumericOrdering(bool value) {
        numericOrdering = value;
    }
    [SpecialName]
    internal AlternateHandling GetAlternate() {
        return alternate;
    }
    [SpecialName]
    internal void SetAlternate(AlternateHandling value) {
        alternate = value;
    }
    [SpecialName]
    internal EncodingMode GetMaxVariable() {
        return maxVariable;
    }
    [SpecialName]
    internal void SetMaxVariable(EncodingMode value) {
        maxVariable = value;
    }
    [SpecialName]
    internal bool GetBackwards() {
        return backwards;
    }
    [SpecialName]
    internal void SetBackwards(bool value) {
        backwards = value;
    }
    [SpecialName]
    internal bool GetNormalization() {
        return normalization;
    }
    [SpecialName]
    internal void SetNormalization(bool value) {
        normalization = value;
    }
}
