/*
 * Pairs a label and a value, each stored as a function that runs on every read. Setting Label or
 * Value to a string replaces that function with one returning the string. A default pair has no
 * functions, so both read as null.
 */
using System;
using Xamarin.Forms;

namespace SharedLibrary.Models
{
    public struct LabelValuePair
    {
        public string Label { get => LabelStringFunc?.Invoke(); set => LabelStringFunc = () => value; }
        public string Value { get => ValueStringFunc?.Invoke(); set => ValueStringFunc = () => value; }

        public Func<string> LabelStringFunc { get; set; }
        public Func<string> ValueStringFunc { get; set; }

        public LabelValuePair(string label, string value)
        {
            LabelStringFunc = () => label;
            ValueStringFunc = () => value;
        }

        public LabelValuePair(Func<string> label, Func<string> value)
        {
            LabelStringFunc = label;
            ValueStringFunc = value;
        }

        public LabelValuePair(Func<string> label, string value)
        {
            LabelStringFunc = label;
            ValueStringFunc = () => value;
        }
    }
}
