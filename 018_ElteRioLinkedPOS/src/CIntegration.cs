/*
 * Provides a base integration type whose members do nothing until a subclass overrides them, and a
 * singleton manager that holds four specific integrations. Each of the four (Zapper, Shopify,
 * Daraz, PRAL) is looked up through the LinkedPOS client context by a category and name pair for
 * the current user's current sale desk. Each one is created lazily in Init, under one shared lock.
 * Every manager field stays null until Init finds a matching add-on record.
 */
using System;
using System.Collections;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Every member is virtual, and the defaults are disabled, no settings, and null or empty
    /// results, so a subclass only overrides the operations it supports.
    /// </summary>
    public class CIntegration : IIntegration
    {
        protected Boolean m_Enabled;
        public virtual Boolean Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        protected IIntegrationSettings m_Settings;
        public virtual IIntegrationSettings Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        public CIntegration()
        {
            m_Enabled = false;
            m_Settings = null;
        }

        public virtual String SerializeSettings()
        {
            // Returns an empty string rather than null, so callers that store the result get empty
            // text for integrations without settings.
            return "";
        }

        public virtual IIntegrationSettings DeserializeSettings(String _SettingsJSON)
        {
            return null;
        }

        public virtual void SetupIntegration(VMAddOnsAndIntegrations _AddOnIntegration)
        {
        }

        /// <summary>
        /// This and every other Execute overload below return null in the base class, so callers
        /// must handle a null Hashtable from any integration that does not override them.
        /// </summary>
        public virtual Hashtable Execute(Hashtable _Parameters)
        {
            return null;
        }

        public virtual Hashtable Execute(VMSaleOrder _SaleOrder)
        {
            return null;
        }

        public virtual Hashtable Execute(VMSaleOrdersReturned _SaleOrdersReturned)
        {
            return null;
        }

        public virtual Hashtable Execute(VMRestuOrder _RestuOrder)
        {
            return null;
        }
        public virtual Hashtable Execute(VMPropertyReservations _PropertyReservation)
        {
            return null;
        }
    }

    public class CIntegrationManager
    {
        /// <summary>
        /// Each category constant pairs with the name constants under it, and Init passes them as
        /// lookup keys to GetIntegration.
        /// </summary>
        public const String CATEGORY_PAYMENTS = "PAYMENTS";
        public const String PAYMENTS_ZAPPER = "ZAPPER";

        public const String CATEGORY_E_COMMERCE = "E_COMMERCE";
        public const String E_COMMERCE_SHOPIFY = "SHOPIFY";
        public const String E_COMMERCE_DARAZ = "DARAZ";
        
        public const String CATEGORY_TAX_AND_REVENUE = "TAX_AND_REVENUE";
        public const String TAX_AND_REVENUE_PRAL = "PRAL";

        /// <summary>
        /// One lock object guards all four lazy creations in Init, so creating one integration
        /// blocks creation of the others on other threads.
        /// </summary>
        private static Object SyncLocker = new Object();
        /// <summary>
        /// Built during static initialisation of the type; INSTANCE always returns this same
        /// object.
        /// </summary>
        private static readonly CIntegrationManager m_INSTANCE = new CIntegrationManager();
        public static CIntegrationManager INSTANCE
        {
            get { return m_INSTANCE; }
        }

        private CZapper m_Zapper;
        public CZapper Zapper
        {
            get { return m_Zapper; }
        }

        private CShopify m_Shopify;
        public CShopify Shopify
        {
            get { return m_Shopify; }
        }

        private CDaraz m_Daraz;
        public CDaraz Daraz
        {
            get { return m_Daraz; }
        }

        private CPRAL.CPRAL m_PRAL;
        public CPRAL.CPRAL PRAL
        {
            get { return m_PRAL; }
        }

        public CIntegrationManager()
        {
        }

        /// <summary>
        /// Safe to call repeatedly: an integration field, once set, is never replaced. If a lookup
        /// fails or finds no add-on, that field stays null and the next Init call retries it.
        /// </summary>
        public void Init(int _SalesDeskId)
        {
            // The outer null test skips locking once the object exists. The inner test under the
            // lock stops two threads that both saw null from each constructing one.
            if (m_Zapper == null)
            {
                lock (SyncLocker)
                {
                    if (m_Zapper == null)
                    {
                        VMAddOnsAndIntegrations addOn = null;
                        if (CClientContext.Current.LinkedPOS.GetIntegration(CATEGORY_PAYMENTS, PAYMENTS_ZAPPER, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref addOn) == enReturnCode.NoError)
                        {
                            // A NoError result can still come with a null add-on, meaning no
                            // record exists, so the field is left null.
                            if (addOn != null)
                                m_Zapper = new CZapper(addOn);
                        }
                    }
                }
            }

            if (m_Shopify == null)
            {
                lock (SyncLocker)
                {
                    if (m_Shopify == null)
                    {
                        VMAddOnsAndIntegrations addOn = null;
                        if (CClientContext.Current.LinkedPOS.GetIntegration(CATEGORY_E_COMMERCE, E_COMMERCE_SHOPIFY, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref addOn) == enReturnCode.NoError)
                        {
                            if (addOn != null)
                                m_Shopify = new CShopify(addOn);
                        }
                    }
                }
            }
            if (m_Daraz == null)
            {
                lock (SyncLocker)
                {
                    if (m_Daraz == null)
                    {
                        VMAddOnsAndIntegrations addOn = null;
                        if (CClientContext.Current.LinkedPOS.GetIntegration(CATEGORY_E_COMMERCE, E_COMMERCE_DARAZ, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref addOn) == enReturnCode.NoError)
                        {
                            if (addOn != null)
                                m_Daraz = new CDaraz(addOn);
                        }
                    }
                }
            }

            if (m_PRAL == null)
            {
                lock (SyncLocker)
                {
                    if (m_PRAL == null)
                    {
                        VMAddOnsAndIntegrations addOn = null;
                        if (CClientContext.Current.LinkedPOS.GetIntegration(CATEGORY_TAX_AND_REVENUE, TAX_AND_REVENUE_PRAL, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref addOn) == enReturnCode.NoError)
                        {
                            if (addOn != null)
                                m_PRAL = new CPRAL.CPRAL(addOn);
                        }
                    }
                }
            }
        
        }
    }
}
