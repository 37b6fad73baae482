/*
 * Holds one override entry: the page it belongs to, up to three levels of key text, and the value
 * text, all of which can be changed after construction.
 */
namespace eSettings.Presenter
{
    public class OverrideInfoItem
    {
        /// <summary>
        /// The -1 and empty-string defaults are always replaced, because the constructor assigns
        /// every field.
        /// </summary>
        private int pageIndex = -1;
        //-----------------------
        private string level1Text = "";
        private string level2Text = "";
        private string level3Text = "";
        //-----------------------
        private string itemValue = "";

        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }
        public string Level1Text
        {
            get { return level1Text; }
            set { level1Text = value; }
        }
        public string Level2Text
        {
            get { return level2Text; }
            set { level2Text = value; }
        }
        public string Level3Text
        {
            get { return level3Text; }
            set { level3Text = value; }
        }
        public string ItemValue
        {
            get { return itemValue; }
            set { itemValue = value; }
        }

        /// <summary>
        /// pid is stored as PageIndex; OverrideInfo passes the registry page number 0–4 and an
        /// empty string for any level that has no key.
        /// </summary>
        public OverrideInfoItem(int pid, string level1, string level2, string level3, string itemValue)
        {
            this.pageIndex = pid;
            this.level2Text = level2;
            this.level1Text = level1;
            this.level3Text = level3;
            this.itemValue = itemValue;
        }
    }
}
