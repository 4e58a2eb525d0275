using PracticalWorkplaceEnglishWritingEmail.Enums;
using SQLite;
using System;

namespace PracticalWorkplaceEnglishWritingEmail
{
    /// <summary>
    /// One saved email, a row of the app's own database.
    /// </summary>
    public class EmailItem
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public EmailFunction Function { get; set; }
        /// <summary>
        /// Set by LocalDatabase on every save.
        /// </summary>
        public DateTime Modified { get; set; }
    }
}
