/*
 * Declares a text validator contract that holds a display name, allowed and disallowed characters,
 * a required flag and length limits, with a check for each rule.
 */
using ElteRio;

namespace ElteRio.Windows
{
    public interface IValidator
    {
        string DisplayName { get; set; }
        string AllowedChars { get; set; }
        string NotAllowedChars { get; set; }
        bool MustHaveValue { get; set; }
        int MaxLength { get; set; }
        int MinLength { get; set; }

        /// <summary>
        /// Each check has a short form that returns only a bool and a long form that also gives a
        /// message through an out parameter, built with the supplied display name.
        /// </summary>
        bool ValidateMustHaveValue(string _Value);
        bool ValidateMustHaveValue(string _Value, string _DisplayName, out string _ValidationMessage);
        bool ValidateMinLength(string _Value);
        bool ValidateMinLength(string _Value, string _DisplayName, out string _ValidationMessage);
        bool ValidateMaxLength(string _Value);
        bool ValidateMaxLength(string _Value, string _DisplayName, out string _ValidationMessage);
        /// <summary>
        /// Validate also outputs _ConvertedValue, so callers get back a string as well as a
        /// verdict.
        /// </summary>
        bool Validate(string _Value, out string _ConvertedValue);
        bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage);
    }
}
