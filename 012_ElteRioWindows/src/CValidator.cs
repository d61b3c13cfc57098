using System;

using ElteRio.Common;

namespace ElteRio.Windows
{
	using System;

	/// <summary>
	/// Validates text values against must have value and length rules.
	/// </summary>
	public class CValidator : IValidator
	{
		#region Constructors / Destructor
				
		/// <summary>
		/// Sets "DisplayName" to empty and "MaxLength" as 255
		/// </summary>
		public CValidator() : this("", false, 0, 255)
		{
		}

		/// <summary>
		/// Sets "DisplayName" to empty
		/// </summary>
		public CValidator(bool _MustHaveValue, int _MinLength, int _MaxLength) : this("", _MustHaveValue, _MinLength, _MaxLength)
		{
		}

		/// <summary>
		/// Sets input parameters to its respective properties
		/// </summary>
		public CValidator(string _DisplayName, bool _MustHaveValue, int _MinLength, int _MaxLength)
		{
			m_DisplayName = _DisplayName;
			m_MustHaveValue = _MustHaveValue;
			m_MinLength = _MinLength;
			m_MaxLength = _MaxLength;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Display name that will be used to display all error messages.
		/// It gets or sets value that will be used to display all error messages.
		/// </summary>
		virtual public string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				m_DisplayName = value;
			}
		}

		/// <summary>
		/// It gets or sets char sequences that are allowed.
		/// </summary>
		virtual public string AllowedChars
		{
			get
			{
				return m_AllowedChars;
			}
			set
			{
				m_AllowedChars = value;
			}
		}

		/// <summary>
		/// It gets or sets char sequences that are not allowed.
		/// </summary>
		virtual public string NotAllowedChars
		{
			get
			{
				return m_NotAllowedChars;
			}
			set
			{
				m_NotAllowedChars = value;
			}
		}

		/// <summary>
		/// It gets or sets whether validation should pass only when some value is specified.
		/// </summary>
		virtual public bool MustHaveValue
		{
			get
			{
				return m_MustHaveValue;
			}
			set
			{
				m_MustHaveValue = value;
			}
		}

		/// <summary>
		/// It gets or sets maximum string length that will be processed.
		/// It sets value that will be used to decide maximum length of the
		/// value (if the value is not empty)
		/// </summary>
		virtual public int MaxLength
		{
			get
			{
				return m_MaxLength;
			}
			set
			{
				//	Value <= int.MaxValue
				if (value <= Int32.MaxValue)
				{
					// Every int passes this test, so any value is accepted, including zero and
					// negatives. ValidateMaxLength treats values of zero or less as "no limit".
					m_MaxLength = value;
				}
			}
		}

		/// <summary>
		/// It gets or sets minimum string length that will be processed.
		/// It sets value that will be used to decide minimum length of the
		/// value
		/// </summary>
		virtual public int MinLength
		{
			get
			{
				return m_MinLength;
			}
			set
			{
				//	Value >= 0
				if (value >= 0)
				{
					// A negative minimum is ignored silently and the previous value is kept. The
					// constructor does not apply this check.
					m_MinLength = value;
				}
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// It performs must have value validation.
		/// </summary>
		public bool ValidateMustHaveValue(string _Value)
		{
			bool _Status = true;

			//	Validate must have value
			if (m_MustHaveValue)
			{
				// Only null and "" fail this check. A value made only of spaces is treated as
				// present.
				if (string.IsNullOrEmpty(_Value))
				{
					_Status = false;
				}
			}

			return _Status;
		}

		/// <summary>
		/// It performs must have value validation.
		/// </summary>
		public bool ValidateMustHaveValue(string _Value, string _DisplayName, out string _ValidationMessage)
		{
			_ValidationMessage = string.Empty;

			//	Validate must have value
			bool _Status = ValidateMustHaveValue(_Value);

			if (!_Status)
			{
				// The message is built from the display name passed in, not the DisplayName
				// property.
				_ValidationMessage = string.Format(CValidator.ERR_MSG_MUST_HAVE_VALUE, _DisplayName);
			}

			return _Status;
		}

		/// <summary>
		/// It performs Minimum Length validation.
		/// </summary>
		virtual public bool ValidateMinLength(string _Value)
		{
			bool _Status = false;

			//	Validate minimum length
			//	If zero length is allowed
			if (m_MinLength == 0)
			{
				// With a minimum of 0, null and empty values pass. With any other minimum, null
				// and empty always fail.
				_Status = true;
			}
			else
			{
				if (!string.IsNullOrEmpty(_Value))
				{
					// For example, with a minimum of 3, "ab" fails and "abc" passes.
					if (_Value.Length >= m_MinLength)
					{
						_Status = true;
					}
				}
			}

			return _Status;
		}

		/// <summary>
		/// It performs Minimum Length validation.
		/// </summary>
		virtual public bool ValidateMinLength(string _Value, string _DisplayName, out string _ValidationMessage)
		{
			_ValidationMessage = string.Empty;

			//	Validate minimum length
			bool _Status = ValidateMinLength(_Value);

			if (!_Status)
			{
				_ValidationMessage = string.Format(CValidator.ERR_MSG_MIN_LENGTH, _DisplayName, m_MinLength);
			}

			return _Status;
		}

		/// <summary>
		/// It performs Maximum Length validation.
		/// </summary>
		virtual public bool ValidateMaxLength(string _Value)
		{
			bool _Status = true;

			//	Validate maximum length
			if (m_MaxLength > 0)
			{
				// An empty or null value never breaks the maximum. A maximum of zero or less
				// disables this check.
				if (!string.IsNullOrEmpty(_Value))
				{
					// The maximum itself is allowed. With a maximum of 5, "false" (5 characters)
					// passes and "falses" fails.
					if (_Value.Length > m_MaxLength)
					{
						_Status = false;
					}
				}
			}

			return _Status;
		}

		/// <summary>
		/// It performs Maximum Length validation.
		/// </summary>
		virtual public bool ValidateMaxLength(string _Value, string _DisplayName, out string _ValidationMessage)
		{
			_ValidationMessage = string.Empty;

			//	Validate maximum length
			bool _Status = ValidateMaxLength(_Value);

			if (!_Status)
			{
				_ValidationMessage = string.Format(CValidator.ERR_MSG_MAX_LENGTH, _DisplayName, m_MaxLength);
			}

			return _Status;
		}

		/// <summary>
		/// It performs all validations.
		/// This function is reentrant.
		/// </summary>
		/// <param name="_Value">Value parameter</param>
		/// <returns>True when the value is valid</returns>
		virtual public bool Validate(string _Value, out string _ConvertedValue)
		{
			//	Last known good status
			bool _Status = false;
			_ConvertedValue = string.Empty;

			//	Validate minimum length
			_Status = ValidateMustHaveValue(_Value) && ValidateMinLength(_Value);
			// MustHaveValue is checked first, so an empty value fails here when a value is
			// required.
			if (_Status)
			{
				//	Validate maximum length
				_Status = ValidateMaxLength(_Value);
				if (_Status)
				{
					// The converted value is only set when both checks pass. On failure it stays
					// empty.
					_ConvertedValue = _Value;
				}
			}

			return _Status;
		}

		/// <summary>
		/// It performs all validations.
		/// This function is reentrant.
		/// </summary>
		virtual public bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
		{
			//	Last known good status
			bool _Status = false;
			_ConvertedValue = string.Empty;
			_ValidationMessage = string.Empty;

			//	Validate must have value
			_Status = ValidateMustHaveValue(_Value, _DisplayName, out _ValidationMessage);
			// The first failing rule stops the chain, so the message always describes that rule.
			// Later calls would overwrite it with an empty string.
			if (_Status)
			{
				//	Validate minimum length
				_Status = ValidateMinLength(_Value, _DisplayName, out _ValidationMessage);
				if (_Status)
				{
					//	Validate maximum length
					_Status = ValidateMaxLength(_Value, _DisplayName, out _ValidationMessage);
				}
			}

			return _Status;
		}

		/// <summary>
		/// It returns default validator according to the specified textbox content type.
		/// </summary>
		public static IValidator CreateValidator(enTextBoxContentType _ContentType)
		{
			IValidator _Validator = null;

			switch(_ContentType)
			{
				case enTextBoxContentType.Boolean:
					_Validator = new BooleanValidator();
					break;
					
				case enTextBoxContentType.Byte:
					_Validator = new ByteValidator();
					break;
					
				case enTextBoxContentType.SByte:
					_Validator = new SByteValidator();
					break;
					
				case enTextBoxContentType.Int16:
					_Validator = new Int16Validator();
					break;

				case enTextBoxContentType.UInt16:
					_Validator = new UInt16Validator();
					break;

				case enTextBoxContentType.Int32:
					_Validator = new Int32Validator();
					break;

				case enTextBoxContentType.UInt32:
					_Validator = new UInt32Validator();
					break;

				case enTextBoxContentType.Int64:
					_Validator = new Int64Validator();
					break;

				case enTextBoxContentType.UInt64:
					_Validator = new UInt64Validator();
					break;

				case enTextBoxContentType.Float:
					_Validator = new FloatValidator();
					break;

				case enTextBoxContentType.Double:
					_Validator = new DoubleValidator();
					break;

				case enTextBoxContentType.Decimal:
					_Validator = new DecimalValidator();
					break;

				case enTextBoxContentType.Password:
					// Passwords must be given and be 1 to 32 characters long.
					_Validator = new CValidator(true, 1, 32);
					break;

				case enTextBoxContentType.Email:
					_Validator = new EmailValidator(false, 0, 255);
					break;
					
				case enTextBoxContentType.UppercaseChars:
					_Validator = new UppercaseAlphabetValidator();
					break;

				case enTextBoxContentType.LowercaseChars:
					_Validator = new LowercaseAlphabetValidator();
					break;

				case enTextBoxContentType.Alphabets:
					_Validator = new AlphabetValidator();
					break;

				case enTextBoxContentType.AlphaNumeric:
					_Validator = new AlphaNumericValidator();
					break;

				case enTextBoxContentType.AllowedChars:
					_Validator = new AllowedCharsValidator();
					break;

				case enTextBoxContentType.NotAllowedChars:
					_Validator = new NotAllowedCharsValidator();
					break;

				case enTextBoxContentType.Text:
				// Unknown content types fall back to a plain text validator with no required
				// value, a minimum of 0 and a maximum of 255.
				default:
					_Validator = new CValidator();
					break;
			}

			return _Validator;
		}

		/// <summary>
		/// It returns default validator according to the specified numeric type.
		/// </summary>
		public static IValidator CreateValidator(enNumericType _NumericType)
		{
			IValidator _Validator = null;

			switch(_NumericType)
			{
				case enNumericType.Byte:
					_Validator = CreateValidator(enTextBoxContentType.Byte);
					break;

				case enNumericType.SByte:
					_Validator = CreateValidator(enTextBoxContentType.SByte);
					break;

				case enNumericType.Int16:
					_Validator = CreateValidator(enTextBoxContentType.Int16);
					break;

				case enNumericType.UInt16:
					_Validator = CreateValidator(enTextBoxContentType.UInt16);
					break;

				case enNumericType.Int32:
					_Validator = CreateValidator(enTextBoxContentType.Int32);
					break;

				case enNumericType.UInt32:
					_Validator = CreateValidator(enTextBoxContentType.UInt32);
					break;

				case enNumericType.Int64:
					_Validator = CreateValidator(enTextBoxContentType.Int64);
					break;

				case enNumericType.UInt64:
					_Validator = CreateValidator(enTextBoxContentType.UInt64);
					break;

				case enNumericType.Float:
					_Validator = CreateValidator(enTextBoxContentType.Float);
					break;

				case enNumericType.Double:
					_Validator = CreateValidator(enTextBoxContentType.Double);
					break;

				case enNumericType.Decimal:
					_Validator = CreateValidator(enTextBoxContentType.Decimal);
					break;

				default:
					// Unknown numeric types are validated as Int32.
					_Validator = CreateValidator(enTextBoxContentType.Int32);
					break;
			}

			return _Validator;
		}
		#endregion

		#region Member Data
		protected bool m_MustHaveValue;
		protected int m_MinLength;
		#endregion

		#region Private Data

		protected string m_DisplayName = "";
		//	Any character that is allowed or disallowed must be detected first and then conversion should happen
		//	The conversion can be safe or last known good
		//	So the 'bool isvalid; do_safe_conversion; if (isvalid && do_safe_conversion)' is not necessary
		protected string m_AllowedChars = "";
		protected string m_NotAllowedChars = "";
		/// <summary>
		/// The parameterless constructor replaces this with 255. The other constructors take the
		/// maximum from the caller.
		/// </summary>
		protected int m_MaxLength = Int32.MaxValue;
		#endregion

		/// <summary>
		/// These are public, writable statics, so changing one alters the messages for every
		/// validator. {0} is the display name. {1} is the length limit for the min and max
		/// messages.
		/// </summary>
		public static string ERR_MSG_MUST_HAVE_VALUE = "\"{0}\" cannot be empty.";
		public static string ERR_MSG_MIN_LENGTH = "\"{0}\" must contain minimum {1} characters.";
		public static string ERR_MSG_MAX_LENGTH = "\"{0}\" must contain less than {1} characters.";
		public static string ERR_MSG_INVALID_VALUE = "\"{0}\" has invalid value.";
	}
}
