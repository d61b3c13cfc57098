/*
 * A payment-mode picker that fills its inherited list with Cash, Visa, MasterCard and Amex, plus
 * optional None, GiftVoucher and DiscountCoupon entries, each shown under localized text. The
 * three visibility properties add or remove their entry at runtime. They find the entry through
 * its localized text, so it is matched by what is displayed rather than by its value. The
 * constructor reads the backing fields before any property can be set, so among the optional
 * entries only DiscountCoupon appears at first.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    public partial class PaymentMode : ComboBoxInt32ValueField
    {

        /// <summary>
        /// These initial values decide which optional entries the constructor adds: None and
        /// GiftVoucher start hidden, while DiscountCoupon starts shown.
        /// </summary>
        private bool m_NoneVisible = false;
        private bool m_GiftVoucherVisible = false;
        private bool m_DiscountCouponVisible = true;

        public bool NoneVisible
        {
            get { return m_NoneVisible; }
            set
            {
                m_NoneVisible = value;
                if (value)
                {
                    if (CboValue != null)
                    {
                        // Adds None with value 0 only if no item with the same text exists, so
                        // setting true twice does not duplicate it. The item is appended, so None
                        // then sits last rather than first.
                        if (CboValue.FindStringExact(CLocale.GetTextByName(enPaymentMode.None.ToString())) < 0)
                        {
                            CboValue.Items.Add(new CListBoxInt32Item()
                            {
                                Text = CLocale.GetTextByName(enPaymentMode.None.ToString()),
                                Value = 0
                            });
                        }
                    }
                }
                else
                {
                    if (CboValue != null)
                    {
                        // FindStringExact returns -1 when the text is absent, so hiding an entry
                        // that is not present does nothing.
                        int index = CboValue.FindStringExact(CLocale.GetTextByName(enPaymentMode.None.ToString()));
                        if (index >= 0)
                        {
                            CboValue.Items.RemoveAt(index);
                        }
                    }
                }
            }
        }

        public bool GiftVoucherVisible
        {
            get { return m_GiftVoucherVisible; }
            set
            {
                m_GiftVoucherVisible = value;
                if (value)
                {
                    if (CboValue != null)
                    {
                        if (CboValue.FindStringExact(ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.GiftVoucher.ToString())) < 0)
                        {
                            // The value comes from the enum member cast to byte, unlike the fixed
                            // literals used for cash and card modes.
                            CboValue.Items.Add(new CListBoxInt32Item()
                            {
                                Text = ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.GiftVoucher.ToString()),
                                Value = (byte)ElteRio.LinkedPOS.Common.enPaymentMode.GiftVoucher
                            });
                        }
                    }
                }
                else
                {
                    if (CboValue != null)
                    {
                        int index = CboValue.FindStringExact(ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.GiftVoucher.ToString()));
                        if (index >= 0)
                        {
                            CboValue.Items.RemoveAt(index);
                        }
                    }
                }
            }
        }


        public bool DiscountCouponVisible
        {
            get { return m_DiscountCouponVisible; }
            set
            {
                m_DiscountCouponVisible = value;
                if (value)
                {
                    if (CboValue != null)
                    {
                        if (CboValue.FindStringExact(ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.DiscountCoupon.ToString())) < 0)
                        {
                            // Appended after whatever items already exist, so its position depends
                            // on the order in which the properties were toggled.
                            CboValue.Items.Add(new CListBoxInt32Item()
                            {
                                Text = ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.DiscountCoupon.ToString()),
                                Value = (byte)ElteRio.LinkedPOS.Common.enPaymentMode.DiscountCoupon
                            });
                        }
                    }
                }
                else
                {
                    if (CboValue != null)
                    {
                        int index = CboValue.FindStringExact(ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.DiscountCoupon.ToString()));
                        if (index >= 0)
                        {
                            CboValue.Items.RemoveAt(index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sees only the field defaults, because object initializers and property setters run after
        /// the constructor.
        /// </summary>
        public PaymentMode()
        {
            _LabelText = "Payment Mode";

            // Always false here, because nothing can set the field before this point, so this
            // branch does not add None.
            if (m_NoneVisible)
                CboValue.Items.Add(new CListBoxInt32Item()
                {
                    Text = CLocale.GetTextByName(enPaymentMode.None.ToString()),
                    Value = 0
                });

            // Cash and the card modes use the fixed values 1 to 4.
            CboValue.Items.Add(new CListBoxInt32Item()
            {
                Text = CLocale.GetTextByName(enPaymentMode.Cash.ToString()),
                Value = 1
            });
            CboValue.Items.Add(new CListBoxInt32Item()
            {
                Text = CLocale.GetTextByName(enPaymentMode.Visa.ToString()),
                Value = 2
            });
            CboValue.Items.Add(new CListBoxInt32Item()
            {
                Text = CLocale.GetTextByName(enPaymentMode.MasterCard.ToString()),
                Value = 3
            });
            CboValue.Items.Add(new CListBoxInt32Item()
            {
                Text = CLocale.GetTextByName(enPaymentMode.Amex.ToString()),
                Value = 4
            });

            if (m_GiftVoucherVisible)
            {
                CboValue.Items.Add(new CListBoxInt32Item()
                {
                    Text = ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.GiftVoucher.ToString()),
                    Value = (byte)ElteRio.LinkedPOS.Common.enPaymentMode.GiftVoucher
                });
            }

            if (m_DiscountCouponVisible)
            {
                CboValue.Items.Add(new CListBoxInt32Item()
                {
                    Text = ElteRio.Common.CLocale.GetTextByName(ElteRio.LinkedPOS.Common.enPaymentMode.DiscountCoupon.ToString()),
                    Value = (byte)ElteRio.LinkedPOS.Common.enPaymentMode.DiscountCoupon
                });
            }

            // With None absent, index 0 selects Cash. At least four items always exist at this
            // point, so the index is valid.
            CboValue.SelectedIndex = 0;
        }
    }
}
