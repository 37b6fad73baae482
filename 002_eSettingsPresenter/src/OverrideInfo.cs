/*
 * Loads override text entries from a fixed registry key under HKEY_LOCAL_MACHINE when constructed
 * and groups them by page index in Items. The constructor treats each subkey whose name parses to
 * 0–4 as a page. GetOverrideInfoItems walks up to three nested key levels below each page, and
 * GetOverrideInfoItemValues reads the value named after ParentCulture from the deepest key into an
 * OverrideInfoItem. Errors are logged rather than thrown, and each one ends only the step in which
 * it occurred.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using eSettings.Logger;
using Framework.Utility;

namespace eSettings.Presenter
{
    public class OverrideInfo
    {
        private readonly string overrideInfoPath = @"Software\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings\Override Info";
        /// <summary>
        /// One list per page index 0–4; a slot stays null until its first item is added.
        /// </summary>
        private List<OverrideInfoItem>[] items = null;
        private String defaultLocale = "en";
        /// <summary>
        /// Cached culture name; an empty string means not yet resolved, so a resolution that yields
        /// an empty name is tried again on each access.
        /// </summary>
        private string parentCulture = "";

        public List<OverrideInfoItem>[] Items
        {
            get
            {
                // Created lazily with five slots, matching the page range the constructor accepts.
                if (items == null)
                    items = new List<OverrideInfoItem>[5];
                return items;
            }
        }

        private string ParentCulture
        {
            get
            {
                if (parentCulture == "")
                {
                    // Uses the parent of the current UI culture, for example "de" for "de-DE". A
                    // neutral culture has the invariant culture as its parent, whose name is
                    // empty, so the culture's own name is used instead.
                    parentCulture = (eAPHelper.GetCurrentUICulture().Parent.Name != "") ? eAPHelper.GetCurrentUICulture().Parent.Name : eAPHelper.GetCurrentUICulture().Name;
                }

                // If both names are empty, as for the invariant culture, values are looked up
                // under "en".
                if (parentCulture == "")
                    return defaultLocale;
                else
                    return parentCulture;
            }
        }

        public OverrideInfo()
        {
            try
            {
                // A missing key leaves every page slot in Items empty.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(overrideInfoPath, false);
                if (rk == null)
                    return;

                string[] subrks = rk.GetSubKeyNames();
                if (subrks.Length > 0)
                {
                    int index = -1;
                    foreach (string subrk in subrks)
                    {
                        try
                        {
                            // Subkey names must be decimal integers. Names that fail to parse are
                            // logged and skipped, and parsed values outside 0–4, such as "7" or
                            // "-1", are skipped without logging.
                            index = Convert.ToInt32(subrk);
                        }
                        catch (FormatException fe)
                        {
                            index = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", fe.Message, fe.StackTrace);
                            continue;
                        }
                        catch (OverflowException oe)
                        {
                            index = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", oe.Message, oe.StackTrace);
                            continue;
                        }
                        catch (ArgumentException ae)
                        {
                            index = -1;
                            LogWrapper.ErrorFormat("{0}\n{1}", ae.Message, ae.StackTrace);
                            continue;
                        }

                        if (index >= 0 && index < 5)
                        {
                            GetOverrideInfoItems(rk, subrk, index);
                        }
                    }
                }

                //Close
                rk.Close();
            }
            catch (Exception e)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Walks one page key's tree. A level-1 key without children gives an item with empty
        /// level-2 and level-3 text, and a level-2 key without children gives an item with empty
        /// level-3 text; otherwise there is one item per level-3 key. An exception ends the walk
        /// for the rest of this page.
        /// </summary>
        private void GetOverrideInfoItems(RegistryKey rk, string subrk, int pgIndex)
        {
            try
            {
                RegistryKey subSubRK = rk.OpenSubKey(subrk, false);
                if (subSubRK == null)
                    return;

                string[] subsubrks = subSubRK.GetSubKeyNames();
                if (subsubrks.Length > 0)
                {
                    foreach (string subsubrk in subsubrks)
                    {
                        RegistryKey subSubSubRK = subSubRK.OpenSubKey(subsubrk, false);
                        if (subSubSubRK == null)
                            continue;

                        string[] subsubsubrks = subSubSubRK.GetSubKeyNames();
                        if (subsubsubrks.Length == 0)
                        {
                            //Level3text is ""
                            GetOverrideInfoItemValues(subSubRK, subsubrk, "", "", pgIndex);
                        }
                        else
                        {
                            foreach (string subsubsubrk in subsubsubrks)
                            {
                                RegistryKey forthSubRK = subSubSubRK.OpenSubKey(subsubsubrk, false);
                                if (forthSubRK == null)
                                    continue;

                                string[] forthsubrks = forthSubRK.GetSubKeyNames();
                                if (forthsubrks.Length == 0)
                                {
                                    GetOverrideInfoItemValues(subSubRK, subsubrk, subsubsubrk, "", pgIndex);
                                }
                                else
                                {
                                    //Two or Three SubKeys
                                    foreach (string s in forthsubrks)
                                    {
                                        GetOverrideInfoItemValues(subSubRK, subsubrk, subsubsubrk, s, pgIndex);
                                    }
                                }

                                //Close
                                forthSubRK.Close();
                            }
                        }

                        //Close
                        subSubSubRK.Close();
                    }
                }

                //Close
                subSubRK.Close();
            }
            catch (Exception e)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
                return;
            }

        }

        private void GetOverrideInfoItemValues(RegistryKey rk, string level1item, string levle2Item, string level3Item, int pgIndex)
        {
            try
            {
                // Opens the deepest key relative to the page key; for example, levels "A", "B" and
                // "C" give "A\B\C".
                RegistryKey fifthSubRK = rk.OpenSubKey(string.Format("{0}\\{1}\\{2}", level1item, levle2Item, level3Item));
                if (fifthSubRK == null)
                    return;
                string[] subsubsubvalues = fifthSubRK.GetValueNames();
                // An item is added only when the key has values and one of them is named after
                // ParentCulture; its data is stored as text through ToString.
                if (subsubsubvalues.Length > 0)
                {
                    object o = fifthSubRK.GetValue(ParentCulture, null);
                    if (o != null)
                    {
                        OverrideInfoItem item = new OverrideInfoItem(pgIndex, level1item, levle2Item, level3Item, o.ToString());
                        if (Items[pgIndex] == null)
                            Items[pgIndex] = new List<OverrideInfoItem>();
                        Items[pgIndex].Add(item);
                    }
                }
                //Close
                fifthSubRK.Close();
            }
            catch (Exception e)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
                return;
            }
        }
    }
}
