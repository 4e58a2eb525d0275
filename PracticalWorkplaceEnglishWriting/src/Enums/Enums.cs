namespace PracticalWorkplaceEnglishWritingEmail.Enums
{
    /// <summary>
    /// How formal an email sounds, as the tone slider maps it.
    /// </summary>
    public enum EmailTone
    {
        [PWEResxName("FriendlyTitle")]
        Friendly,
        [PWEResxName("NeutralTitle")]
        Neutral,
        [PWEResxName("FormalTitle")]
        Formal
    }

    /// <summary>
    /// The purpose of an email; phrases and sample emails are tagged with it.
    /// </summary>
    public enum EmailFunction
    {
        [PWEResxName("EmailFunction_Request")]
        Request,
        [PWEResxName("EmailFunction_ThankYou")]
        ThankYou,
        [PWEResxName("EmailFunction_Apology")]
        Apology,
        [PWEResxName("EmailFunction_Meeting")]
        Meeting,
        [PWEResxName("EmailFunction_FollowUp")]
        FollowUp,
        [PWEResxName("EmailFunction_Announcement")]
        Announcement,
        [PWEResxName("EmailFunction_Inquiry")]
        Inquiry
    }

    /// <summary>
    /// The parts of an email in the order they are written; YourText follows the first body part.
    /// </summary>
    public enum EmailPart
    {
        [PWEResxName("Subject")]
        SubjectLine,
        [PWEResxName("EmailPart_Greeting")]
        Greeting,
        [PWEResxName("EmailPart_Opening")]
        Opening,
        [PWEResxName("EmailPart_EmailBody01")]
        EmailBody01,
        [PWEResxName("EmailPart_YourText")]
        YourText,
        [PWEResxName("EmailPart_EmailBody02")]
        EmailBody02,
        [PWEResxName("EmailPart_EmailBody03")]
        EmailBody03,
        [PWEResxName("EmailPart_Closing")]
        Closing,
        [PWEResxName("EmailPart_SignOff")]
        SignOff
    }

    /// <summary>
    /// The orders My emails cycles through, starting with the newest first.
    /// </summary>
    public enum EmailSortOrder
    {
        [PWEResxName("EmailSortOrder_NewestFirst")]
        NewestFirst,
        [PWEResxName("EmailSortOrder_OldestFirst")]
        OldestFirst,
        [PWEResxName("EmailSortOrder_Subject")]
        Subject,
        [PWEResxName("EmailSortOrder_Function")]
        Function
    }
}
