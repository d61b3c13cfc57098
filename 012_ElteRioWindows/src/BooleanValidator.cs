namespace ElteRio.Windows
{
	using Common;
	
	/// <summary>
	/// Validates that a text value is a boolean.
	/// </summary>
	public class BooleanValidator : CValidator
	{
		#region Constructors / Destructor
				
		/// <summary>
		/// Sets "MinLength" as 4 and "MaxLength" as 5
		/// </summary>
		public BooleanValidator() : base(false, 4, 5) //	bool.TrueString.Length bool.FalseString
		{
		}

		#endregion

		#region Public methods
		/// <summary>
		/// It performs all validations.
		/// This function is reentrant.
		/// </summary>
		/// <param name="_Value">Value parameter</param>
		/// <returns>True when the value is valid</returns>
		override public bool Validate(string _Value, out string _ConvertedValue)
		{
			//	Last known good status
			bool _Status = false;

			//	Base validation
			_Status = base.Validate(_Value, out _ConvertedValue);

			// An empty value skips parsing and keeps the base result. It still fails, because the
			// minimum length here is 4.
			if (_Status && !string.IsNullOrEmpty(_Value))
			{
				//	Perform validation
				bool _BooleanValue = false;
				// bool.TryParse ignores case and surrounding white space, so " TRUE " parses. The
				// length check has already run on the raw text, though, so padding that pushes it
				// past 5 characters fails first.
				if (bool.TryParse(_Value, out _BooleanValue))
				{
					_Status = true;
					_ConvertedValue = _Value;
				}
				else
				{
					_Status = false;
					_ConvertedValue = string.Empty;
				}
			}

			//	Return our overall status
			return _Status;
		}

		/// <summary>
		/// It performs all validations.
		/// This function is reentrant.
		/// </summary>
		override public bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
		{
			//	Reset
			_ConvertedValue = string.Empty;
			_ValidationMessage = string.Empty;

			//	Base validation
			bool _Status = Validate(_Value, out _ConvertedValue);

			if (!_Status)
			{
				// This single message replaces the specific length messages, so a value that is
				// too short also reports "invalid value". MustHaveValue is not checked in this
				// path.
				_ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain \"{1}\" or \"{2}\" only.", _DisplayName, true.ToString(), false.ToString());
			}

			//	Return our overall status
			return _Status;
		}
		#endregion
	}
}
