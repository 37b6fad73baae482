using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Framework.Utility;

using eSettings.View;
using eSettings.Logger;

namespace eSettings.Presenter
{
    /// <summary>
    /// eSettings additional info provider.
    /// </summary>
    public class AdditionalInfo
    {
        /// <summary>
        /// Registry key to load value.
        /// </summary>
        private readonly string additionalInfoPath = @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings\Additional Info";

        /// <summary>
        /// Registry info value.
        /// </summary>
        private enum REGValue
        {
            /// <summary>
            /// Normal item.
            /// </summary>
            Item = 0,

            /// <summary>
            /// Description item.
            /// </summary>
            Value,

            /// <summary>
            /// Bold value.
            /// </summary>
            Bold
        }

        /// <summary>
        /// Default locale value just in case parent culture is not avaliable.
        /// </summary>
        private string defaultLocale = "en";

        /// <summary>
        /// Parent culture to identify what locale should offer.
        /// </summary>
        private string parentCulture = "";

        /// <summary>
        /// Setting page number.
        /// </summary>
        private int pages = 5;

        /// <summary>
        /// Additional info items.
        /// </summary>
        private List<AdditionalInfoItem>[] items;

        /// <summary>
        /// Get additional info items.
        /// </summary>
        public List<AdditionalInfoItem>[] Items
        {
            get
            {
                if (items == null)
                {
                    items = new List<AdditionalInfoItem>[pages];
                }
                return items;
            }
        }

        /// <summary>
        /// Get parent culture via current culture.
        /// </summary>
        private string ParentCulture
        {
            get
            {
                if (parentCulture == "")
                    parentCulture = eAPHelper.GetCurrentUICulture().Parent.Name != "" ? eAPHelper.GetCurrentUICulture().Parent.Name : eAPHelper.GetCurrentUICulture().Name;

                if (parentCulture != "")
                {
                    return parentCulture;
                }
                else
                {
                    return defaultLocale;
                }
            }
        }
       
        /// <summary>
        /// Constructor to load all additional info from registry.
        /// </summary>
        public AdditionalInfo()
        {
            int pageID = -1;
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(additionalInfoPath);
                if (rk == null)
                {
                    return;
                }

                string[] pageNames = rk.GetSubKeyNames();
                if (pageNames != null && pageNames.Length > 0)
                {
                    foreach (string page in pageNames)
                    {
                        try
                        {
                            pageID = Convert.ToInt32(page);
                        }
                        catch (FormatException ex)
                        {
                            pageID = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                            continue;
                        }
                        catch (OverflowException ex)
                        {
                            pageID = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                            continue;
                        }
                        catch (ArgumentException ex)
                        {
                            pageID = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                            continue;
                        }
                        if (pageID < 0 || pageID >= pages)
                        {
                            continue;
                        }
                        ParsePageInfoKey(rk, page, pageID);
                    }
                }
                rk.Close();
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Function to parser page info from registry.
        /// </summary>
        /// <param name="rk">Additional Info Registry Key.</param>
        /// <param name="page">Page name (id).</param>
        /// <param name="pageID">Page id.</param>
        private void ParsePageInfoKey(RegistryKey rk, string page, int pageID)
        {
            try
            {
                RegistryKey pagerk = rk.OpenSubKey(page);
                if (pagerk == null)
                {
                    return;
                }

                string[] itemNames = pagerk.GetSubKeyNames();
                if (itemNames != null && itemNames.Length > 0)
                {
                    int itemID = -1;
                    foreach (string item in itemNames)
                    {
                        itemID = -1;
                        try
                        {
                            itemID = Convert.ToInt32(item);
                        }
                        catch (FormatException ex)
                        {
                            itemID = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                            continue;
                        }
                        catch (OverflowException ex)
                        {
                            itemID = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                            continue;
                        }
                        catch (ArgumentException ex)
                        {
                            itemID = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                            continue;
                        }

                        if (itemID < 0)
                        {
                            continue;
                        }

                        ParseLocaleInfo(pagerk, item, pageID, itemID);
                    }
                }
                pagerk.Close();
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Function to parser locale info from registry.
        /// </summary>
        /// <param name="pagerk">Page Registry Key.</param>
        /// <param name="item">Item name (id).</param>
        /// <param name="pageID">Page id.</param>
        /// <param name="itemID">Item id.</param>
        private void ParseLocaleInfo(RegistryKey pagerk, string item, int pageID, int itemID)
        {
            try
            {
                RegistryKey itemrk = pagerk.OpenSubKey(item);
                if (itemrk != null)
                {
                    string[] localeNames = itemrk.GetSubKeyNames();
                    if (localeNames.Length > 0)
                    {
                        foreach (string locale in localeNames)
                        {
                            if (locale == ParentCulture)
                            {
                                ParseItemInfo(itemrk, locale, pageID, itemID);
                                break;
                            }
                        }
                    }
                    itemrk.Close();
                }
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Function to parse locale info from registry.
        /// </summary>
        /// <param name="itemrk">Item Registry Key.</param>
        /// <param name="locale">Locale name (id).</param>
        /// <param name="pageID">Page id.</param>
        /// <param name="itemID">Item id.</param>
        private void ParseItemInfo(RegistryKey itemrk, string locale, int pageID, int itemID)
        {
            try
            {
                RegistryKey localerk = itemrk.OpenSubKey(locale);
                if (localerk != null)
                {
                    string[] itemlist = localerk.GetValueNames();
                    if (itemlist.Length > 0)
                    {
                        foreach (string item in itemlist)
                        {
                            AdditionalInfoItem newItem = new AdditionalInfoItem();
                            newItem.Page = pageID;
                            newItem.Id = itemID;
                            newItem.Item = item;

                            if (newItem.Item.IndexOf(@"$") >= 0)
                            {
                                newItem.Item = newItem.Item.Replace("$", "");
                                newItem.Type = ItemType.Value;
                            }

                            object value = localerk.GetValue(item, null);
                            newItem.Value = value != null ? value.ToString() : "";
                            if (Items[pageID] == null)
                            {
                                items[pageID] = new List<AdditionalInfoItem>();
                            }
                            Items[pageID].Add(newItem);
                        }
                    }
                    localerk.Close();
                }
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Additional info item.
    /// </summary>
    public class AdditionalInfoItem
    {
        /// <summary>
        /// Setting page value.
        /// </summary>
        private int page = -1;

        /// <summary>
        /// Setting item value.
        /// </summary>
        private string item = "";

        /// <summary>
        /// Setting item info value.
        /// </summary>
        private string value = "";

        /// <summary>
        /// Setting item id value.
        /// </summary>
        private int id;

        /// <summary>
        /// Item type
        /// </summary>
        private ItemType type;

        /// <summary>
        /// Get or set setting item id value.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Get or set setting page value.
        /// </summary>
        public int Page
        {
            get { return page; }
            set { page = value; }
        }

        /// <summary>
        /// Get or set setting item info key value.
        /// </summary>
        public string Item
        {
            get { return item; }
            set { item = value; }
        }

        /// <summary>
        /// Get or set setting item info value.
        /// </summary>
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Type to identify item is http link
        /// </summary>
        public ItemType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Constructor of additional info item.
        /// </summary>
        public AdditionalInfoItem() { }
    }
}
