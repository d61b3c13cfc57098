/*
 * Holds a fixed table of control sizes and fonts for five UI scale steps and maps an enSize value
 * to the matching entry. Each getter is a switch over the five enSize members that returns one of
 * the static fields declared above it, and every getter falls back to the Medium entry for any
 * other value. The fields are created once, when the class is first used, and are shared by every
 * caller, so each getter hands out the same Font instances every time. The text field fonts have
 * no getter here and, unlike the readonly fields, can be reassigned.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    public class CLayoutConstants
    {
        /// <summary>
        /// Horizontal tab sizes grow by 10 in width and 5 in height per step, from 130x40 at
        /// Smallest to 170x60 at Largest.
        /// </summary>
        public static readonly Size SmallestTabButtonSize = new Size(130, 40);
        public static readonly Size SmallTabButtonSize = new Size(140, 45);
        public static readonly Size MediumTabButtonSize = new Size(150, 50);
        public static readonly Size LargeTabButtonSize = new Size(160, 55);
        public static readonly Size LargestTabButtonSize = new Size(170, 60);

        /// <summary>
        /// At each step the vertical width equals the horizontal height (40 to 60), and the height
        /// grows by 10 from 115, so Medium is 50x135 against the horizontal 150x50.
        /// </summary>
        public static readonly Size SmallestTabVerticalButtonSize = new Size(40, 115);
        public static readonly Size SmallTabVerticalButtonSize = new Size(45, 125);
        public static readonly Size MediumTabVerticalButtonSize = new Size(50, 135);
        public static readonly Size LargeTabVerticalButtonSize = new Size(55, 145);
        public static readonly Size LargestTabVerticalButtonSize = new Size(60, 155);

        /// <summary>
        /// Bold shortcut fonts rise by 0.5 point per step, except the last step, which rises by
        /// 0.75 (7.5 to 8.25).
        /// </summary>
        public static readonly Font SmallestShortcutFont = new Font("Microsoft Sans Serif", 6.00F, FontStyle.Bold);
        public static readonly Font SmallShortcutFont = new Font("Microsoft Sans Serif", 6.50F, FontStyle.Bold);
        public static readonly Font MediumShortcutFont = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold);
        public static readonly Font LargeShortcutFont = new Font("Microsoft Sans Serif", 7.50F, FontStyle.Bold);
        public static readonly Font LargestShortcutFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

        /// <summary>
        /// Image sizes are square and grow by 4 pixels per step, from 24x24 to 40x40.
        /// </summary>
        public static readonly Size SmallestButtonImageSize = new Size(24,24);
        public static readonly Size SmallButtonImageSize = new Size(28,28);
        public static readonly Size MediumButtonImageSize = new Size(32,32);
        public static readonly Size LargeButtonImageSize = new Size(36, 36);
        public static readonly Size LargestButtonImageSize = new Size(40,40);


        /// <summary>
        /// Menu name sizes rise unevenly: 12, 13, 16, 18 and 20 points, so the jump from Small to
        /// Medium (3 points) is the largest.
        /// </summary>
        public static readonly Font SmallestMenuNameFont = new Font("Microsoft Sans Serif", 12F);
        public static readonly Font SmallMenuNameFont = new Font("Microsoft Sans Serif", 13F);
        public static readonly Font MediumMenuNameFont = new Font("Microsoft Sans Serif", 16F);
        public static readonly Font LargeMenuNameFont = new Font("Microsoft Sans Serif", 18F);
        public static readonly Font LargestMenuNameFont = new Font("Microsoft Sans Serif", 20F);

        /// <summary>
        /// These point sizes match the button fonts further down, but they are separate Font
        /// instances, so each group can change without affecting the other.
        /// </summary>
        public static readonly Font SmallestMenuItemButtonsFont = new Font("Microsoft Sans Serif", 8F);
        public static readonly Font SmallMenuItemButtonsFont = new Font("Microsoft Sans Serif", 9F);
        public static readonly Font MediumMenuItemButtonsFont = new Font("Microsoft Sans Serif", 10F);
        public static readonly Font LargeMenuItemButtonsFont = new Font("Microsoft Sans Serif", 11F);
        public static readonly Font LargestMenuItemButtonsFont = new Font("Microsoft Sans Serif", 12F);

        /// <summary>
        /// Menu item buttons grow by 15 in width and 10 in height per step, from 85x50 to 145x90.
        /// </summary>
        public static readonly Size SmallestMenuItemButtonsSize = new Size(85, 50);
        public static readonly Size SmallMenuItemButtonsSize = new Size(100, 60);
        public static readonly Size MediumMenuItemButtonsSize = new Size(115, 70);
        public static readonly Size LargeMenuItemButtonsSize = new Size(130, 80);
        public static readonly Size LargestMenuItemButtonsSize = new Size(145, 90);

        /// <summary>
        /// Add-on buttons keep a width of 111 at every step and only grow taller; Medium and Large
        /// are both 111x55, so moving between those two steps gives the same size.
        /// </summary>
        public static readonly Size SmallestAddOnButtonSize = new Size(111, 40);
        public static readonly Size SmallAddOnButtonSize = new Size(111, 50);
        public static readonly Size MediumAddOnButtonSize = new Size(111, 55);
        public static readonly Size LargeAddOnButtonSize = new Size(111, 55);
        public static readonly Size LargestAddOnButtonSize = new Size(111, 60);

        public static readonly Font SmallestButtonFont = new Font("Microsoft Sans Serif", 8F);
        public static readonly Font SmallButtonFont = new Font("Microsoft Sans Serif", 9F);
        public static readonly Font MediumButtonFont = new Font("Microsoft Sans Serif", 10F);
        public static readonly Font LargeButtonFont = new Font("Microsoft Sans Serif", 11F);
        public static readonly Font LargestButtonFont = new Font("Microsoft Sans Serif", 12F);

        /// <summary>
        /// These fields are not readonly, so any assignment replaces the font for every later
        /// reader; no getter in this class returns them.
        /// </summary>
        public static Font SmallestTextFieldFont = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular);
        public static Font SmallTextFieldFont = new Font("Microsoft Sans Serif", 8.5F, FontStyle.Regular);
        public static Font MediumTextFieldFont = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular);
        public static Font LargeTextFieldFont = new Font("Microsoft Sans Serif", 11.5F, FontStyle.Regular);
        public static Font LargestTextFieldFont = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular);

        /// <summary>
        /// Maps a scale step to a horizontal tab size. Size is a struct, so the caller gets a copy
        /// and changing it leaves the field untouched. For example, Large returns 160x55, and any
        /// value outside the five named members returns Medium's 150x50.
        /// </summary>
        public static Size GetTabControItemSize(enSize _ViewSize)
        {
            Size _Size;

            // Case order does not matter here: the switch matches on the value, so Small being
            // listed before Smallest has no effect.
            switch(_ViewSize)
            {
                case enSize.Small:
                    _Size = SmallTabButtonSize;
                    break;
                case enSize.Smallest:
                    _Size = SmallestTabButtonSize;
                    break;
                case enSize.Medium:
                    _Size = MediumTabButtonSize;
                    break;
                case enSize.Large:
                    _Size = LargeTabButtonSize;
                    break;
                case enSize.Largest:
                    _Size = LargestTabButtonSize;
                    break;
                // The default branch covers values outside the five named members, such as an
                // integer cast to enSize, so the method always returns a size and never throws.
                default:
                    _Size = MediumTabButtonSize;
                    break;
            }

            return _Size;
        }

        /// <summary>
        /// Same mapping as GetTabControItemSize, but it returns the vertical tab sizes. For
        /// example, Smallest returns 40x115, and an unknown value returns 50x135.
        /// </summary>
        public static Size GetTabControlVerticalItemSize(enSize _ViewSize)
        {
            Size _Size;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Size = SmallTabVerticalButtonSize;
                    break;
                case enSize.Smallest:
                    _Size = SmallestTabVerticalButtonSize;
                    break;
                case enSize.Medium:
                    _Size = MediumTabVerticalButtonSize;
                    break;
                case enSize.Large:
                    _Size = LargeTabVerticalButtonSize;
                    break;
                case enSize.Largest:
                    _Size = LargestTabVerticalButtonSize;
                    break;
                default:
                    _Size = MediumTabVerticalButtonSize;
                    break;
            }

            return _Size;
        }

        /// <summary>
        /// Returns one of the shared static Font objects rather than a new one. Every caller gets
        /// the same instance, so callers do not own it and should not dispose it. An unknown value
        /// returns the 7-point Medium font.
        /// </summary>
        public static Font GetShortcutFont(enSize _ViewSize)
        {
            Font _Font;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Font = SmallShortcutFont;
                    break;
                case enSize.Smallest:
                    _Font = SmallestShortcutFont;
                    break;
                case enSize.Medium:
                    _Font = MediumShortcutFont;
                    break;
                case enSize.Large:
                    _Font = LargeShortcutFont;
                    break;
                case enSize.Largest:
                    _Font = LargestShortcutFont;
                    break;
                default:
                    _Font = MediumShortcutFont;
                    break;
            }

            return _Font;
        }

        /// <summary>
        /// Returns the square image size for the step. For example, Small returns 28x28, and any
        /// unlisted value returns 32x32.
        /// </summary>
        public static Size GetButtonImageSize(enSize _ViewSize)
        {
            Size _Size;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Size = SmallButtonImageSize;
                    break;
                case enSize.Smallest:
                    _Size = SmallestButtonImageSize;
                    break;
                case enSize.Medium:
                    _Size = MediumButtonImageSize;
                    break;
                case enSize.Large:
                    _Size = LargeButtonImageSize;
                    break;
                case enSize.Largest:
                    _Size = LargestButtonImageSize;
                    break;
                default:
                    _Size = MediumButtonImageSize;
                    break;
            }

            return _Size;
        }

        /// <summary>
        /// Returns the shared menu name font for the step. For example, Small returns the 13-point
        /// font, and any unlisted value returns the 16-point Medium font.
        /// </summary>
        public static Font GetMenuNameFont(enSize _ViewSize)
        {
            Font _Font;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Font = SmallMenuNameFont;
                    break;
                case enSize.Smallest:
                    _Font = SmallestMenuNameFont;
                    break;
                case enSize.Medium:
                    _Font = MediumMenuNameFont;
                    break;
                case enSize.Large:
                    _Font = LargeMenuNameFont;
                    break;
                case enSize.Largest:
                    _Font = LargestMenuNameFont;
                    break;
                default:
                    _Font = MediumMenuNameFont;
                    break;
            }

            return _Font;
        }

        /// <summary>
        /// Returns the shared menu item button font, from 8 to 12 points. An unknown step returns
        /// the 10-point font.
        /// </summary>
        public static Font GetMenuItemButtonsFont(enSize _ViewSize)
        {
            Font _Font;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Font = SmallMenuItemButtonsFont;
                    break;
                case enSize.Smallest:
                    _Font = SmallestMenuItemButtonsFont;
                    break;
                case enSize.Medium:
                    _Font = MediumMenuItemButtonsFont;
                    break;
                case enSize.Large:
                    _Font = LargeMenuItemButtonsFont;
                    break;
                case enSize.Largest:
                    _Font = LargestMenuItemButtonsFont;
                    break;
                default:
                    _Font = MediumMenuItemButtonsFont;
                    break;
            }

            return _Font;
        }

        /// <summary>
        /// Returns a copy of the menu item button size. For example, Largest returns 145x90, and
        /// any unlisted value returns Medium's 115x70.
        /// </summary>
        public static Size GetMenuItemButtonsSize(enSize _ViewSize)
        {
            Size _Size;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Size = SmallMenuItemButtonsSize;
                    break;
                case enSize.Smallest:
                    _Size = SmallestMenuItemButtonsSize;
                    break;
                case enSize.Medium:
                    _Size = MediumMenuItemButtonsSize;
                    break;
                case enSize.Large:
                    _Size = LargeMenuItemButtonsSize;
                    break;
                case enSize.Largest:
                    _Size = LargestMenuItemButtonsSize;
                    break;
                default:
                    _Size = MediumMenuItemButtonsSize;
                    break;
            }

            return _Size;
        }

        /// <summary>
        /// Returns the add-on button size. Because Medium and Large hold equal sizes, both those
        /// steps and any unknown value give 111x55.
        /// </summary>
        public static Size GetAddOnButtonSize(enSize _ViewSize)
        {
            Size _Size;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Size = SmallAddOnButtonSize;
                    break;
                case enSize.Smallest:
                    _Size = SmallestAddOnButtonSize;
                    break;
                case enSize.Medium:
                    _Size = MediumAddOnButtonSize;
                    break;
                case enSize.Large:
                    _Size = LargeAddOnButtonSize;
                    break;
                case enSize.Largest:
                    _Size = LargestAddOnButtonSize;
                    break;
                default:
                    _Size = MediumAddOnButtonSize;
                    break;
            }

            return _Size;
        }

        /// <summary>
        /// Returns the shared general button font, from 8 to 12 points, with Medium's 10 points for
        /// any unlisted value. As with the other Font getters, the caller receives a shared
        /// instance it does not own.
        /// </summary>
        public static Font GetButtonFont(enSize _ViewSize)
        {
            Font _Font;

            switch (_ViewSize)
            {
                case enSize.Small:
                    _Font = SmallButtonFont;
                    break;
                case enSize.Smallest:
                    _Font = SmallestButtonFont;
                    break;
                case enSize.Medium:
                    _Font = MediumButtonFont;
                    break;
                case enSize.Large:
                    _Font = LargeButtonFont;
                    break;
                case enSize.Largest:
                    _Font = LargestButtonFont;
                    break;
                default:
                    _Font = MediumButtonFont;
                    break;
            }

            return _Font;
        }
    }
}
