using PracticalWorkplaceEnglishWritingEmail.Enums;
using SharedLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PracticalWorkplaceEnglishWritingEmail
{
    public static class PWEFunctions
    {
        /// <summary>
        /// Returns a new list in the order given; by function means by the function's display name,
        /// newest first within one function.
        /// </summary>
        public static List<EmailItem> SortEmails(List<EmailItem> emails, EmailSortOrder order)
        {
            switch (order)
            {
                case EmailSortOrder.OldestFirst:
                    return emails.OrderBy(email => email.Modified).ToList();
                case EmailSortOrder.Subject:
                    return emails.OrderBy(email => email.Subject, StringComparer.CurrentCultureIgnoreCase).ToList();
                case EmailSortOrder.Function:
                    return emails.OrderBy(email => email.Function.GetString()).ThenByDescending(email => email.Modified).ToList();
                default:
                    return emails.OrderByDescending(email => email.Modified).ToList();
            }
        }

        /// <summary>
        /// The order after the one given; the last wraps round to the first.
        /// </summary>
        public static EmailSortOrder NextSortOrder(EmailSortOrder order)
        {
            return (EmailSortOrder)(((int)order + 1) % Enum.GetValues(typeof(EmailSortOrder)).Length);
        }
    }
}
