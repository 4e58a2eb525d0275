/*
 * A SQLite row that stores one integer under a unique string key; SQLite uses the empty
 * constructor.
 */
using SQLite;

namespace SharedLibrary.Models
{
    public class MiscIntegerData
    {
        [PrimaryKey]
        public string Key { get; set; }
        public int Value { get; set; }

        public MiscIntegerData(string key, int value)
        {
            Key = key;
            Value = value;
        }

        public MiscIntegerData()
        {

        }
    }
}
