/*
 * Mutable record of one processor cache level, handed to other application domains by reference as
 * a MarshalByRefObject. Numeric fields start at -1 to mark values not yet filled in, and Valid
 * starts false. Nothing here checks ranges, so whoever fills the object decides what is stored.
 */
using System;

using eSettings.Model.ComputerInterface.Component.Processor;

namespace eSettings.Model.Computer.Component.Processor
{
    public class Cache : MarshalByRefObject, ICache
    {
        bool valid = false;
        public bool Valid
        {
            get { return this.valid; }
            set { this.valid = value; }
        }
        
        bool isShared = false;
        public bool IsShared
        {
            get { return isShared; }
            set { isShared = value; }
        }

        int level = -1;
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        int size = -1;// Unit: KByte
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        int nways = -1;// Associative level
        public int Nways
        {
            get { return nways; }
            set { nways = value; }
        }

        /// <summary>
        /// No initializer: Type holds the enum's zero value until it is set.
        /// </summary>
        CacheType type;
        public CacheType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        int lineSize = -1;// Unit: Byte
        public int LineSize
        {
            get { return lineSize; }
            set { lineSize = value; }
        }

        int linesPerSector = -1;
        public int LinesPerSector
        {
            get { return linesPerSector; }
            set { linesPerSector = value; }
        }
    }
}
