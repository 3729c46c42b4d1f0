/*
 * Pairs a BSON element's name with its value and renders them as "name: value" text. String values
 * are double-quoted through TextUtil, and every other value type is formatted by a BsonConverter.
 */
using MongoDB.Bson;

internal class BsonElementEntry
{
    private string _name;
    private BsonValue _value;
    internal BsonElementEntry(BsonElement element)
    {
        this.SetName(element.Name);
        this.SetValue(element.Value);
    }

    public override string ToString()
    {
        string str;
        // String values take the quoting path so text shows as a quoted literal. All other values,
        // including documents and arrays, go through a new BsonConverter on each call.
        if(this.GetValue().IsString)
        {
            str = TextUtil.DoubleQuote(this.GetValue().AsString);
        }
        else
        {
            BsonConverter converter = new BsonConverter();
            str = converter.FormatValue(this.GetValue());
        }
        return this.GetName() + ": " + str;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal string GetName()
    {
        return this._name;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal void SetName(string value)
    {
        this._name = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal BsonValue GetValue()
    {
        return this._value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal void SetValue(BsonValue value)
    {
        this._value = value;
    }
}
