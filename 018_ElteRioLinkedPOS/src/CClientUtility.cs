/*
 * Windows Forms client helpers: a KeyPress filter that keeps a DataGridView text cell to a signed
 * decimal with capped fractional digits, a nullable-decimal fallback, and two Windows service
 * checks that turn any lookup failure into false. The methods share no state.
 */
using ElteRio.Common;
using ElteRio.Windows;
using System;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public static class CClientUtility
    {
        /// <summary>
        /// Call this from the editing control's KeyPress handler. It rejects a key by setting
        /// e.Handled, and a key that matches none of the branches is left alone and so accepted.
        /// The fractional-digit cap applies only while the grid's current cell is in columnIndex.
        /// </summary>
        public static void EnsureDecimalValue(DataGridView dgv, int columnIndex, DataGridViewTextBoxEditingControl txtValue, KeyPressEventArgs e, int digitsAfterDecimal = 2)
        {
            char inputChar = e.KeyChar;

            bool undoUserIntervention = false;

            // Sign keys are tested before the punctuation check below, which would otherwise
            // reject them. A sign is accepted only into an empty box.
            if (inputChar == '+' || inputChar == '-')
            {
                if (txtValue.Text.Length > 0)
                {
                    undoUserIntervention = true;
                }

            }
            else if (inputChar == '.' && txtValue.Text.Contains("."))
            {
                undoUserIntervention = true;
            }
            else if (inputChar == '.' && !txtValue.Text.Contains("."))
            {


                // A decimal point is refused outright when no fractional digits are allowed.
                if (digitsAfterDecimal <= 0)
                {
                    undoUserIntervention = true;
                }
                else if (txtValue.Text.IndexOf(".") > 0)
                {
                    undoUserIntervention = true;
                }
            }
            else if (Char.IsLetter(inputChar) || Char.IsSymbol(inputChar) || Char.IsSurrogate(inputChar) || Char.IsPunctuation(inputChar) || inputChar.IsSpecial())
            {
                // validate all invalid character inputs
                undoUserIntervention = true;
            }
            else if (char.IsDigit(inputChar))
            {
                // Previews the text by inserting the key at the caret; selected text is not
                // removed from this preview.
                string newString = txtValue.Text.Insert(txtValue.SelectionStart, inputChar.ToString());
                if (!CTypeHelper.IsDecimal(newString))
                {
                    undoUserIntervention = true;
                }
                else
                {
                    int _DecimalIndexAt = newString.IndexOf(".");
                    if (_DecimalIndexAt >= 0)
                    {
                        _DecimalIndexAt += 1;
                        // "12.34" plus '5' at the end gives "12.345": the point at index 2 becomes
                        // 3, and 6 - 3 = 3 exceeds the default 2, so the key is refused.
                        if (dgv.CurrentCell.ColumnIndex == columnIndex && (newString.Length - _DecimalIndexAt) > digitsAfterDecimal)
                        {
                            undoUserIntervention = true;
                        }
                    }
                }
            }

            if (undoUserIntervention)
            {
                e.Handled = true;
            }
        }
        public static decimal ToDecimalFromNullable(this Nullable<decimal> _Decimal, decimal returnValueIfNull = 0.00M)
        {
            decimal _ReturnDecimal = returnValueIfNull;

            if (_Decimal.HasValue)
            {
                _ReturnDecimal = _Decimal.Value;
            }
            return _ReturnDecimal;
        }


        public static bool IsServiceInstalled(string _ServiceName)
        {
            bool _IsInstalled = false;

            if (!String.IsNullOrWhiteSpace(_ServiceName))
            {
                try
                {

                    // Reading DisplayName makes the controller look the service up, so reaching
                    // the next line means the name resolved; a failure falls to the catch.
                    using (ServiceController sc = new ServiceController(_ServiceName))
                    {
                        _ServiceName = sc.DisplayName;
                        _IsInstalled = true;

                    }
                }
                catch
                {
                    try
                    {
                        // The fallback scans installed services for a case-insensitive
                        // service-name match; any error here leaves the result false.
                        if (ServiceController.GetServices().FirstOrDefault(s => String.Compare(s.ServiceName, _ServiceName, true) == 0) != null)
                        {
                            _IsInstalled = true;

                        }
                    }
                    catch
                    {

                    }
                }

            }
            return _IsInstalled;
        }

        public static bool IsServiceRunning(string _ServiceName)
        {
            bool _IsRunning = false;

            if (!String.IsNullOrWhiteSpace(_ServiceName))
            {
                try
                {

                    // Only Running counts; pending, paused or stopped states, a blank name, or any
                    // exception all give false.
                    using (ServiceController sc = new ServiceController(_ServiceName))
                    {
                        _IsRunning = sc.Status == ServiceControllerStatus.Running;

                    }
                }
                catch
                {

                }

            }
            return _IsRunning;
        }
    }
}
