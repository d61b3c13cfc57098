/*
 * Hosts a DateTimePicker formatted by CLocale.DateFormat as a grid cell's edit control, and
 * exchanges the cell value as an object rather than as text.
 */
namespace ElteRio.Windows
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Design;

	using ElteRio.Common;

	public class DateTimePickerCellEditor : TenTec.Windows.iGridLib.iGCellEditorBase
	{
		private DateTimePicker m_DateTimePicker = new DateTimePicker()
		{
			Format = DateTimePickerFormat.Custom,
			CustomFormat = CLocale.DateFormat
		};

		public DateTimePicker _DateTimePicker
		{
			get { return m_DateTimePicker; }
		}

		public DateTimePickerCellEditor()
		{ }

		public override Control EditControl
		{
			get { return m_DateTimePicker; }
		}

		public override void SetBounds(Rectangle textBounds, Rectangle suggestedBounds)
		{
			Rectangle r = textBounds;
			// Centres the picker vertically: a text height of 25 and a picker height of 20 give an
			// offset of 2.
			r.Y = textBounds.Y + (textBounds.Height - m_DateTimePicker.Height) / 2;
			r.Height = m_DateTimePicker.Height;
			m_DateTimePicker.Bounds = r;
		}

		public override bool PassValueAsText
		{
			get { return false; }
		}

		public override object Value
		{
			get { return m_DateTimePicker.Value; }
			set
			{
				if (value != null)
				{
					// A null value, or a converted date not after DateTime.MinValue, leaves the
					// picker showing its previous date.
					DateTime dt = CTypeHelper.ToDateTime(value, m_DateTimePicker.CustomFormat, DateTime.MinValue).Value;
					if (dt > DateTime.MinValue)
						m_DateTimePicker.Value = dt;
				}
			}
		}
	}
}
