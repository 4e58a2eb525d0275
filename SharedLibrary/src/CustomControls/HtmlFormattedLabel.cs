namespace SharedLibrary.CustomControls
{
    //this class represents  a label with the HTML formatted string built in for translations etc
    public class HtmlFormattedLabel: Xamarin.Forms.Label
    {
        /// <summary>
        /// Adds nothing to Label yet; it exists so this control type can be handled separately.
        /// </summary>
        public HtmlFormattedLabel()
        {
        }
    }
}
