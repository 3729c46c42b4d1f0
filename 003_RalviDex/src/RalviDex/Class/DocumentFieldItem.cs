/*
 * Holds one BSON element's name and value and renders it as a "name: value" line, formatting
 * string values through StringHelper.QuoteDouble and every other type through a fresh
 * BsonConverter.
 */
using MongoDB.Bson;
namespace RalviDex.Class
{
    internal class DocumentFieldItem
    {
        private string name;
        private BsonValue value;
        internal DocumentFieldItem(BsonElement element)
        {
            this.SetName(element.Name);
            this.SetValue(element.Value);
        }
        public override string ToString()
        {
            // For a string element the result is the name, a colon and a space, then the quoted
            // string; non-string values keep whatever text the converter's FormatValue produces.
            string text;
            if (this.GetValue().IsString)
            {
                text = StringHelper.QuoteDouble(this.GetValue().AsString);
            }
            else
            {
                BsonConverter converter = new BsonConverter();
                text = converter.FormatValue(this.GetValue());
            }
            return this.GetName() + ": " + text;
        }
        internal string GetName()
        {
            return this.name;
        }
        internal void SetName(string name)
        {
            this.name = name;
        }
        internal BsonValue GetValue()
        {
            return this.value;
        }
        internal void SetValue(BsonValue value)
        {
            this.value = value;
        }
    }
}
