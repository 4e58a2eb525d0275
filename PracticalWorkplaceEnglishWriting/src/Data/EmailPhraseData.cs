/*
 * Loads the tagged phrase catalogue once from an embedded XML resource and answers two queries
 * over it: which email functions have phrases for a given tone, and which categories of phrases
 * match a tone and function pair. Both queries read the shared static array and never change it.
 */
using PracticalWorkplaceEnglishWritingEmail.Enums;
using PracticalWorkplaceEnglishWritingEmail.Models;
using SharedLibrary;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PracticalWorkplaceEnglishWritingEmail.Data
{
    public class EmailPhraseData
    {
        /// <summary>
        /// Filled once, when the class is first used, by deserializing the resource; every query
        /// below reads this array.
        /// </summary>
        public static EmailPhrases.Category[] AllEmailPhrases { get; } = GetEmailPhrases().Categories;

        private static EmailPhrases GetEmailPhrases()
        {
            var serializer = new XmlSerializer(typeof(EmailPhrases));
            return (EmailPhrases)serializer.Deserialize(ResourceLoader.GetEmbeddedResourceStream(typeof(EmailItem), "EmailPhrasesTagged.xml"));
        }

        /// <summary>
        /// Collects the function tags of each phrase that carries the tone, drops duplicates and
        /// sorts them by display string, so a function appears once however many phrases share it.
        /// </summary>
        public static Enums.EmailFunction[] GetUsedFunctions(Enums.EmailTone emailTone)
        {
            return AllEmailPhrases
              .Select(category => category.Phrases
                .Where(phrase => phrase.ToneTags.Contains(emailTone)))
                .SelectMany(phrases => phrases, (phrases, phrase) => phrase.FunctionTags)
                .SelectMany(tags => tags)
                .Distinct()
                .OrderBy(f => EnumHelper.GetString(f))
                .ToArray();
        }

        public static List<EmailPhrases.Category> GetPhrases(EmailTone emailTone, Enums.EmailFunction emailFunction)
        {
            List<EmailPhrases.Category> phrases = new List<EmailPhrases.Category>();

            bool userTextAdded = false;

            foreach (EmailPhrases.Category category in AllEmailPhrases)
            {
                var matchedPhrases = category.Phrases
                   .Where(phrase => phrase.ToneTags.Contains(emailTone) && phrase.FunctionTags.Contains(emailFunction));

                // Categories with no matching phrase are left out, so the result keeps source
                // order but holds only non-empty categories.
                if (matchedPhrases.Count() > 0)
                {
                    phrases.Add(new EmailPhrases.Category { Part = category.Part, Phrases = matchedPhrases.ToArray() });

                    // After the first kept category whose part is at or past EmailBody01, one
                    // YourText category with no phrases is added as a slot for the user's own
                    // text; the flag stops a second one being added.
                    if (category.Part >= Enums.EmailPart.EmailBody01 && !userTextAdded)
                    {
                        userTextAdded = true;
                        phrases.Add(new EmailPhrases.Category { Part = Enums.EmailPart.YourText });
                    }
                }
            }

            return phrases;
        }

    }
}
