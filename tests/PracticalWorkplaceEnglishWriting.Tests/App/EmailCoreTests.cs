/*
 * Tests the app's email core without a device. They cover the phrase data looked up by tone and
 * function, and ComposeModel's placeholder, colour and delete state for each part. They also check
 * how body positions and the subject are addressed, how Share builds its title and text, and how
 * the email list sort orders cycle and sort. The constructor pins the UI culture to English and
 * Dispose restores it, so placeholder texts do not depend on the machine running the tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Plugin.Share;
using PracticalWorkplaceEnglishWritingEmail;
using PracticalWorkplaceEnglishWritingEmail.Data;
using PracticalWorkplaceEnglishWritingEmail.Enums;
using PracticalWorkplaceEnglishWritingEmail.Models;
using Xamarin.Forms;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.App
{
    public class EmailCoreTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the culture that was
        /// current before the test switched it.
        /// </summary>
        private readonly CultureInfo originalCulture = CultureInfo.CurrentUICulture;

        public EmailCoreTests()
        {
            // xUnit builds a new instance for each test, so every test starts in English. Dispose
            // also restores the culture after the one theory that switches to Japanese.
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
        }

        public void Dispose()
        {
            CultureInfo.CurrentUICulture = originalCulture;
        }

        [Theory]
        [InlineData(EmailTone.Friendly)]
        [InlineData(EmailTone.Neutral)]
        [InlineData(EmailTone.Formal)]
        public void UsedFunctionsAreSortedByDisplayName(EmailTone tone)
        {
            // The order is not the enum names' alphabetical order, so it comes from the functions'
            // display names. It is the same for all three tones.
            var expected = new[] { EmailFunction.Apology, EmailFunction.Meeting, EmailFunction.Inquiry, EmailFunction.FollowUp,
                EmailFunction.Request, EmailFunction.ThankYou, EmailFunction.Announcement };
            Assert.Equal(expected, EmailPhraseData.GetUsedFunctions(tone));
        }

        [Fact]
        public void PhrasesMatchToneAndFunctionWithOneYourTextAfterTheFirstBody()
        {
            var categories = EmailPhraseData.GetPhrases(EmailTone.Formal, EmailFunction.Request);

            // YourText is inserted once, straight after EmailBody01, the first body part.
            Assert.Equal(new[] { EmailPart.SubjectLine, EmailPart.Greeting, EmailPart.Opening, EmailPart.EmailBody01, EmailPart.YourText,
                EmailPart.EmailBody02, EmailPart.EmailBody03, EmailPart.Closing, EmailPart.SignOff }, categories.Select(c => c.Part));
            // Index 4 is YourText. It carries null rather than an empty list, which is why the
            // next assertion filters it out before SelectMany.
            Assert.Null(categories[4].Phrases);
            Assert.All(categories.Where(c => c.Part != EmailPart.YourText).SelectMany(c => c.Phrases), phrase =>
                Assert.True(phrase.ToneTags.Contains(EmailTone.Formal) && phrase.FunctionTags.Contains(EmailFunction.Request)));
        }

        [Theory]
        [InlineData((EmailTone)99, EmailFunction.Request)]
        [InlineData(EmailTone.Formal, (EmailFunction)99)]
        public void NoMatchGivesNoCategoriesAndNoYourText(EmailTone tone, EmailFunction function)
        {
            Assert.Empty(EmailPhraseData.GetPhrases(tone, function));
        }

        [Theory]
        [InlineData("en", "(Greeting)")]
        [InlineData("ja", "(宛名)")]
        public void UnsetPartShowsItsNameInBlueUntilSet(string culture, string placeholder)
        {
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
            var model = new ComposeModel(EmailTone.Formal, EmailFunction.Request);

            // Position 0 is the greeting, as the later reads through EmailPart.Greeting show.
            Assert.Equal(placeholder, model.GetTaggedText(0));
            Assert.Equal(Color.Blue, model.GetColor(0));
            Assert.False(model.ShowDelete(0));

            // Braces stay in the tagged text. Share strips them, as the share test shows.
            model.SetText(0, "Dear {Ms Ito},");
            Assert.Equal("Dear {Ms Ito},", model.GetTaggedText(EmailPart.Greeting));
            Assert.Equal(Color.Black, model.GetColor(EmailPart.Greeting));
            Assert.True(model.ShowDelete(0));

            // Whitespace-only text counts as unset, so the placeholder and the blue colour come
            // back.
            model.SetText(0, "  ");
            Assert.Equal(placeholder, model.GetTaggedText(0));
            Assert.Equal(Color.Blue, model.GetColor(0));
        }

        [Fact]
        public void PositionsIndexTheBodyAndOutOfRangeMeansTheSubject()
        {
            var model = new ComposeModel(EmailTone.Formal, EmailFunction.Request);

            // 8 is the nine categories of a formal request minus the subject line, which is not a
            // body position. Position 3 is then YourText: Greeting 0, Opening 1, EmailBody01 2,
            // YourText 3.
            Assert.Equal(8, model.ItemCount);
            Assert.True(model.UsersText(3));
            // -1 is outside the body positions, so it addresses the subject line.
            model.SetText(-1, "Request: {budget}");
            Assert.Equal("Request: {budget}", model.GetTaggedText(EmailPart.SubjectLine));
            // Setting the subject text leaves the subject's phrase options unchanged.
            Assert.Equal(new[] { "Request: {topic}" }, model.SubjectPhrases.Select(phrase => phrase.English));
        }

        [Fact]
        public void ShareSendsSubjectAndBodyInPartOrderWithoutBraces()
        {
            var model = new ComposeModel(EmailTone.Formal, EmailFunction.Request);
            // The parts are set out of order to show that Share orders them by part, not by when
            // they were set.
            model.SetText(EmailPart.SignOff, "Kind regards,");
            model.SetText(EmailPart.YourText, "The {report} is late.");
            model.SetText(EmailPart.Greeting, "Dear {Ms Ito},");
            model.SetText(EmailPart.SubjectLine, "Request: {budget}");
            var shared = new List<string>();

            // The share sheet is replaced to capture the title and text. The finally block resets
            // it even if Share throws, so no other test sees this capture.
            CrossShare.ShareSheet = (title, text) => shared.AddRange(new[] { title, text });
            try
            {
                model.Share();
            }
            finally
            {
                CrossShare.ShareSheet = null;
            }

            // Trace: the subject "Request: {budget}" becomes the title "Request: budget". The body
            // is Greeting, YourText and SignOff in part order, each followed by "\r\n\r\n",
            // including the last. Unset parts add nothing.
            Assert.Equal(new[] { "Request: budget", "Dear Ms Ito,\r\n\r\nThe report is late.\r\n\r\nKind regards,\r\n\r\n" }, shared);
        }

        [Theory]
        [InlineData(EmailSortOrder.NewestFirst, EmailSortOrder.OldestFirst, new[] { 1, 2, 3 })]
        [InlineData(EmailSortOrder.OldestFirst, EmailSortOrder.Subject, new[] { 3, 2, 1 })]
        [InlineData(EmailSortOrder.Subject, EmailSortOrder.Function, new[] { 2, 3, 1 })]
        [InlineData(EmailSortOrder.Function, EmailSortOrder.NewestFirst, new[] { 3, 1, 2 })]
        public void SortOrdersCycleAndSort(EmailSortOrder order, EmailSortOrder next, int[] ids)
        {
            // The data make each order distinct. By date the ids run 3 (January), 2 (February), 1
            // (March). By subject, "a", "b", "C" gives 2, 3, 1, which only a case-insensitive
            // compare yields, because an ordinal compare puts "C" first. By function, Apology,
            // Request, ThankYou gives 3, 1, 2.
            var emails = new List<EmailItem>
            {
                new EmailItem { Id = 3, Subject = "b", Function = EmailFunction.Apology, Modified = new DateTime(2024, 1, 1) },
                new EmailItem { Id = 1, Subject = "C", Function = EmailFunction.Request, Modified = new DateTime(2024, 3, 1) },
                new EmailItem { Id = 2, Subject = "a", Function = EmailFunction.ThankYou, Modified = new DateTime(2024, 2, 1) },
            };

            // The cycle is NewestFirst, OldestFirst, Subject, Function, then back to NewestFirst.
            Assert.Equal(next, PWEFunctions.NextSortOrder(order));
            Assert.Equal(ids, PWEFunctions.SortEmails(emails, order).Select(email => email.Id));
        }
    }
}
