/*
 * Holds one category's list-view rows together with the time they were last updated. The
 * constructor creates the row list, AddItem appends items as they are given, and the Items setter
 * replaces the rows with copies rebuilt from the incoming items. Reading and replacing Items take
 * a static lock that every buffer shares.
 */
namespace eSettings.View
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// <remarks>
    /// <para>description: OutputBuffer Class</para>      
    /// </remarks>
    /// </summary>        
    public class OutputBuffer
    {
        private static object BufferLock = new object();

        public int Catagory
        {
            get { return catagory; }
            set { catagory = value; }
        }
        

        public DateTime LastUpdate
        {            
            get { return lastUpdate; }
            set { lastUpdate = value; } 
        }
        

        public ArrayList Items
        {
            get 
            {
                ArrayList listRet = null;                
                lock (BufferLock) //Thread safe
                {
                    // Returns the stored list itself, not a copy, so a caller that changes it
                    // changes the buffer.
                    listRet = list;
                }
                return listRet;
            }

            set 
            {
                // A null value is ignored and leaves the current rows in place.
                if(value == null)
                {
                    return;
                }

                lock (BufferLock) //Thread safe
                {
                    // Clears the existing list in place instead of replacing it, so a list
                    // reference taken earlier from Items also sees the new rows.
                    ArrayList temp = (value == list) ? (ArrayList)value.Clone() : value;
                    if (list != null)
                    {
                        list.Clear(); //Empty all 
                    }
                    
                    for (int k = 0; k < temp.Count; k++)
                    {
                        // Each incoming item is rebuilt from its interned text, its font and its
                        // interned second column only; other subitems and item properties are
                        // dropped. Every incoming item must have at least two columns, because
                        // SubItems[1] is read.
                        ListViewItem li = new ListViewItem(string.Intern(((ListViewItem)temp[k]).Text));
                        li.Font = ((ListViewItem)temp[k]).Font;
                        string str = string.Intern(((ListViewItem)temp[k]).SubItems[1].Text);
                        if (str != null)
                        {
                            li.SubItems.Add(str);
                        }
                        else
                        {
                            li.SubItems.Add("");
                        }
                        list.Add(li);
                    }
                }
            }
        }

               
        #region Private variables and properties

        private int catagory = -1;
        private DateTime lastUpdate;
        private ArrayList list = null;
        
                      
        #endregion //Private variables and properties
        
        #region Public functions

        public OutputBuffer(int pageindex, DateTime time)
        {
            if (list == null)
            {
                list = new ArrayList();
            }
                        
            this.catagory = pageindex;
            this.lastUpdate = time;                        
        }

        /// <summary>
        /// Appends the item as it is, without the lock or the rebuilding that the Items setter
        /// does.
        /// </summary>
        public void AddItem(ListViewItem item)
        {            
            if (list == null)
            {
                list = new ArrayList();
            }
            list.Add(item);            
        }
        
        #endregion Public functions
         
    }
}
