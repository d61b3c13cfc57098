/*
 * Five label presets of decreasing size. Each one starts from LabelEx's font after the base
 * constructor and forces Regular style. From Heading5 to Heading1 the height grows by 2 pixels per
 * level (24 to 32), and the font size grows by a quarter of the base size per level. With an
 * 8-point base font, Heading5 is 8, Heading3 is 12 and Heading1 is 16.
 */
using System.Drawing;

namespace ElteRio.Windows
{
    public class Heading5 : LabelEx
    {
        public Heading5()
            : base()
        {
            this.Size = new Size(150, 24);
            this.Text = "Heading5";
            this.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular);
        }
    }
    public class Heading4 : LabelEx
    {
        public Heading4()
            : base()
        {
            this.Size = new Size(150, 26);
            this.Text = "Heading4";
            // Base size plus 25%.
            this.Font = new Font(this.Font.FontFamily, this.Font.Size + this.Font.Size * 0.25F, FontStyle.Regular);
        }
    }

    public class Heading3 : LabelEx
    {
        public Heading3()
            : base()
        {
            this.Size = new Size(150, 28);
            this.Text = "Heading3";
            this.Font = new Font(this.Font.FontFamily, this.Font.Size + this.Font.Size * 0.5F, FontStyle.Regular);
        }
    }

    public class Heading2 : LabelEx
    {
        public Heading2()
            : base()
        {
            this.Size = new Size(150, 30);
            this.Text = "Heading2";
            this.Font = new Font(this.Font.FontFamily, this.Font.Size + this.Font.Size * 0.75F, FontStyle.Regular);
        }
    }

    public class Heading1 : LabelEx
    {
        public Heading1()
            : base()
        {
            this.Size = new Size(150, 32);
            this.Text = "Heading1";
            // Base size plus 100%, which is double.
            this.Font = new Font(this.Font.FontFamily, this.Font.Size + this.Font.Size * 1.0F, FontStyle.Regular);
        }
    }
}
