/*
 * Holds a mutable string key and value pair, set together through the constructor.
 */
namespace BrasaZo.DBHelper
{
    public class StorageAttribute
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public StorageAttribute(string Key, string Value)
        {
            this.Key = Key;
            this.Value = Value;
        }
    }
}
