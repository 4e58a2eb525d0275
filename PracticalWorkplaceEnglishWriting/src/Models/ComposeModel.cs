/*
 * Holds one email being composed for a chosen tone and function: the matching phrase categories,
 * split into the subject and the body parts, and the tagged text the user has picked for each
 * part. Callers address parts either by EmailPart or by list position; the position overloads map
 * through GetPart and then reuse the part-based logic. Whether a part has an entry in the text map
 * decides its placeholder, colour and delete button, and whether it appears in the shared or saved
 * email. Share and Save turn the stored tagged text into a plain subject and body through
 * TagFinder.
 */
using PracticalWorkplaceEnglishWritingEmail.Enums;
using Plugin.Share;
using Plugin.Share.Abstractions;
using PracticalWorkplaceEnglishWritingEmail.Data;
using SharedLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using static PracticalWorkplaceEnglishWritingEmail.Models.EmailPhrases;

namespace PracticalWorkplaceEnglishWritingEmail.Models
{
    public class ComposeModel
    {
        #region Private Members

        /// <summary>
        /// Body categories in ascending EmailPart order; the subject category is kept apart in
        /// Subject.
        /// </summary>
        private List<Category> Categories { get; }
        private Enums.EmailTone EmailTone { get; }
        private EmailFunction EmailFunction { get; }
        private Category Subject { get; }

        /// <summary>
        /// Only parts with non-blank text have a key here; a missing key means the part is still
        /// empty.
        /// </summary>
        Dictionary<EmailPart, string> taggedEmailText = new Dictionary<EmailPart, string>();

        private EmailPart GetPart(int position)
        {
            // Any position outside the body list maps to the subject line, so a position call such
            // as SetText(-1, text) acts on the subject.
            if (position < 0 || position >= Categories.Count)
                return EmailPart.SubjectLine;

            return Categories[position].Part;
        }

        private string GetEmailBodyText()
        {
            string result = string.Empty;

            // Follows the sorted body order, skips empty parts and ends each part with two CRLFs;
            // parts "A" and "B" whose TagFinder text is unchanged give "A", CRLF, CRLF, "B", CRLF,
            // CRLF.
            foreach (Category category in Categories)
                if (category.Part != EmailPart.SubjectLine && taggedEmailText.ContainsKey(category.Part))
                    result += new TagFinder(taggedEmailText[category.Part]).Text + "\r\n\r\n";
            return result;
        }

        private string GetEmailSubject()
        {
            if (!taggedEmailText.ContainsKey(EmailPart.SubjectLine))
                return string.Empty;

            return new TagFinder(taggedEmailText[EmailPart.SubjectLine]).Text;
        }

        #endregion

        #region Constructor

        public ComposeModel(Enums.EmailTone emailTone, EmailFunction function)
        {
            this.EmailTone = emailTone;
            this.EmailFunction = function;
            Categories = EmailPhraseData.GetPhrases(emailTone, function);
            Subject = Categories.FirstOrDefault(category => category.Part == EmailPart.SubjectLine);
            // The subject is removed from the list and the rest are re-sorted by part value, so
            // the YourText slot lands wherever its enum value places it, not where GetPhrases
            // inserted it.
            Categories = Categories.Where(category => category.Part != EmailPart.SubjectLine).OrderBy(category => category.Part).ToList();
        }

        #endregion

        #region Public Properties
        public Phrase[] SubjectPhrases { get { return Subject.Phrases; } }
        public int ItemCount { get { return Categories.Count; } }
        public Phrase[] GetPhrases(int position) { return Categories[position].Phrases; }
        public string Title { get { return EnumHelper.GetString(EmailFunction); } }
        #endregion

        #region Public Methods

        public void SetText(EmailPart part, string taggedText)
        {
            // Blank or whitespace text clears the part instead of storing it, so the part shows as
            // a placeholder again.
            if (string.IsNullOrWhiteSpace(taggedText))
                Remove(part);
            else
                taggedEmailText[part] = taggedText;
        }

        public void SetText(int position, string taggedText) 
        { 
            SetText(GetPart(position), taggedText); 
        }

        public void Remove(EmailPart part)
        {
            taggedEmailText.Remove(part);
        }

        public void Remove(int position) 
        { 
            Remove(GetPart(position)); 
        }

        public string GetTaggedText(EmailPart part)
        {
            // An empty part shows its display name in parentheses as a placeholder.
            if (!taggedEmailText.ContainsKey(part))
                return "(" + EnumHelper.GetString(part) + ")";

            return taggedEmailText[part];
        }

        public string GetTaggedText(int position) 
        { 
            return GetTaggedText(GetPart(position)); 
        }

        public Color GetColor(EmailPart part)
        {
            // Blue marks an unfilled placeholder, and black marks a part with chosen text.
            if (!taggedEmailText.ContainsKey(part))
                return Color.Blue;

            return Color.Black;
        }

        public Color GetColor(int position) 
        { 
            return GetColor(GetPart(position)); 
        }

        public bool ShowDelete(EmailPart part) 
        { 
            return taggedEmailText.ContainsKey(part); 
        }

        public bool ShowDelete(int position) 
        { 
            return ShowDelete(GetPart(position)); 
        }

        public bool UsersText(int position) 
        { 
            return GetPart(position) == EmailPart.YourText; 
        }

        public void Share()
        {
            ShareMessage message = new ShareMessage()
            {
                Title = GetEmailSubject(),
                Text = GetEmailBodyText()
            };
            CrossShare.Current.Share(message, null);
        }

        public void Save()
        {
            EmailItem email = new EmailItem
            {
                Subject = GetEmailSubject(),
                Body = GetEmailBodyText(),
                Function = EmailFunction
            };
            // The save is not awaited, so the confirmation message appears before the write
            // finishes.
            PWEDataBase.LocalDatabase.SaveItemAsync(email);
            CommonFunctions.ShowMessageShort(Resx.String.Saved);
        }

        #endregion
    }
}
