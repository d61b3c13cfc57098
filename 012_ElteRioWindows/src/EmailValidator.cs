using System;
using System.Net.Mail;

namespace ElteRio.Windows
{
    /// <summary>
    /// Accepts text that parses as an e-mail address, after the base length rules. Empty text is
    /// not parsed, so the base check alone decides it.
    /// </summary>
    public class EmailValidator : CValidator
    {
        public EmailValidator(bool _MustHaveValue, int _MinLength, int _MaxLength)
            : base(_MustHaveValue, _MinLength, _MaxLength)
        {
        }

        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                try
                {
                    // The MailAddress constructor throws FormatException on bad syntax.
                    _ = new MailAddress(_Value);
                }
                catch (FormatException)
                {
                    _Valid = false;
                }
            }
            return _Valid;
        }

        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It must be an e-mail address such as \"{1}\".", _DisplayName, "name@example.com");
            }
            return _Valid;
        }
    }
}
