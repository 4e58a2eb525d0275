/*
 * Declares lookups of a colour, font name or font file for a theme item and target, with GetColor
 * returning a nullable colour and GetColorStrict a plain one.
 */
using SharedLibrary.Models;
using Xamarin.Forms;

namespace SharedLibrary
{
    //basic interface for correctly looking up theming information
    public interface ITheme
    {
        Color? GetColor(string themeItem, ThemeModel.ThemeTarget themeTarget);
        string GetFontName(string themeItem, ThemeModel.ThemeTarget themeTarget);
        string GetFontFileName(string themeItem, ThemeModel.ThemeTarget themeTarget);
        Color GetColorStrict(string themeItem, ThemeModel.ThemeTarget themeTarget);
    }
}
