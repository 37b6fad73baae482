/*
 * Stores the formatted rows of each page as OutputBuffer objects in a list that is created on
 * first use, so they can be fetched later by category index. AddBuffer keeps one buffer per
 * category: it replaces a matching buffer at the same position or appends a new one. GetBuffer and
 * BufferExist scan in list order and stop at the first match. The static lock covers only the
 * creation and return of the list; scans and edits then work on the returned list.
 */
namespace eSettings.View
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using Alririo.Empowering.Windows.Forms;
    using eSettings.Library;

    /// <summary>
    ///<remarks>
    /// Class name: OutputBufferCollection
    ///	<para>Description:  This class is used to save formatted data which will be shown on UI.</para>  
    ///</remarks> 
    /// </summary>    
    public class OutputBufferCollection
    {

        private Collection<OutputBuffer> buffers = null;

        public Collection<OutputBuffer> Buffers
        {
            get
            {
                // CollectionLock is static, so every collection instance shares this lock. It
                // ensures only one list is created, even when the first accesses race.
                lock (CollectionLock) //Thread safe
                {
                    if (buffers == null)
                    {
                        buffers = new Collection<OutputBuffer>();
                    }
                    return buffers;
                }
            }
        }

        /// <summary>
        /// <remarks>
        /// Returns the index of the buffer who has the same catagory index if existing. 
        /// </remarks>
        /// </summary>
        /// <param name="pgIndex">catagory index of the buffer</param>
        /// <returns>Returns the index of the buffer existing in the buffers list. -1 if not existed.</returns>
        public int BufferExist(int pgIndex)
        {
            // Counts positions during the scan so the returned index matches the order of Buffers.
            // For categories 2, 5, 7, BufferExist(5) returns 1 and BufferExist(9) returns -1.
            int index = 0;
            foreach (OutputBuffer item in this.Buffers)
            {
                if (item.Catagory == pgIndex)
                {
                    return index;
                }
                index ++;
            }
            return -1;
        }

        /// <summary>
        /// <remarks>
        /// Adds a buffer to the collection.
        /// </remarks>
        /// </summary>
        /// <param name="pgIndex">catagory index of the buffer</param>
        /// <param name="buf">buffer to be added</param>
        public void AddBuffer(int pgIndex, OutputBuffer buf)
        {
            if (null == buf) //buffer is null, do nothing.
            {
                return;
            }               
            
            try
            {
                //Check whether there is a buffer of same catagory existing.
                int existedIndex = this.BufferExist(pgIndex);
                // The search key is pgIndex, while GetBuffer later matches on each buffer's
                // Catagory. pgIndex must therefore equal buf.Catagory for the stored buffer to be
                // found again.
                if (existedIndex != -1 && existedIndex < this.Buffers.Count)     //If it is existed, remove the old one.
                {
                    // For example, with categories 2, 5, 7, adding a new category-5 buffer gives
                    // 2, 5 (new), 7. A category-9 buffer would instead be appended as the fourth
                    // entry.
                    this.Buffers.RemoveAt(existedIndex);
                    this.Buffers.Insert(existedIndex, buf); //Add a new buffer at the original position.
                }
                else                                    //If it is not existed, add the new one directily.
                {
                    this.Buffers.Add(buf);
                }
                
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// <remarks>
        /// Search the buffer with specific catagory paged by parameter. 
        /// </remarks>
        /// </summary>
        /// <param name="pgIndex">catagory index of the buffer</param>
        /// <returns>Returns the buffer if existed. Null otherwise.</returns>
        public OutputBuffer GetBuffer(int pgIndex)
        {
            if(this.Buffers.Count == 0)
            {
                return null;
            }
            foreach (OutputBuffer item in this.Buffers)
            {
                if (item.Catagory == pgIndex)
                {
                    return item;
                }
            }
            return null;
        }

        private static object CollectionLock = new object();
        
        
    }
}
