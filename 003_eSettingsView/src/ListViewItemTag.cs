/*
 * Holds the Tag data of a ListView item: its ItemType and an integer group index, both plain
 * read-write properties with no validation.
 */
using System;

namespace eSettings.View
{
    /// <summary>
    /// ListView控件的Item的Tag
    /// </summary>
    public class ListViewItemTag
    {
        private ItemType type;
        private int groupIndex;

        /// <summary>
        /// Item
        /// </summary>
        public ItemType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 组索引
        /// </summary>
        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; }
        }
    }
}
