/*
 * Describes one drive, identified by the letter given to the constructor. The constructor takes a
 * first size reading through GetDiskFreeSpaceEx, FreeSize asks again on every read, and
 * FileSystemType asks GetVolumeInformation once and keeps the answer. A null letter leaves every
 * reading empty: TotalSize and FreeSize are 0 and FileSystemType is null.
 */
using System;

using eSettings.Model.Library;
using eSettings.Model.ComputerInterface.Component.Drive;

// Taken from the 008-era Disk.cs (LogicalDisk), renamed to the 004 ILogicalDisk members.
namespace eSettings.Model.Computer.Component.Drive
{
  internal class LogicalDisk : MarshalByRefObject,ILogicalDisk
  {

    string driverLetter;
    public string DriveLetter
    {
      get
      {
        return this.driverLetter;
      }
    }

    ulong totalBytes;
    public ulong TotalSize
    {
      get
      {
        return totalBytes;
      }
    }

    ulong freeBytesToCaller,totalFreeBytes;
    public ulong FreeSize
    {
      get
      {
        if ( driverLetter != null )
        {
          // Each call also overwrites totalBytes and totalFreeBytes. It returns the bytes free to
          // the calling user, or 0 when the call fails.
          if ( NativeAPI.GetDiskFreeSpaceEx(driverLetter,out freeBytesToCaller,out totalBytes,out totalFreeBytes) == false )
          {
            return 0L;
          }
          return freeBytesToCaller;
        }
        return 0L;
      }
    }


    /// <summary>
    /// Set once in the constructor from the first reading; FreeSize does not update it.
    /// </summary>
    internal ulong freeSizeinLastQuery;


    string fileSystemName;
    public string FileSystemType
    {
      get
      {
        if ( driverLetter == null ) return null;
        if ( fileSystemName == null )
        {
          System.Text.StringBuilder sbFileSystemName = new System.Text.StringBuilder(256);
          System.Text.StringBuilder sbDummy = new System.Text.StringBuilder(256);
          uint dummy;
          // GetVolumeInformation needs a root path, so "C:" is passed as "C:\". Each buffer size
          // passed is one less than the builder's capacity.
          if ( 0 != NativeAPI.GetVolumeInformation(driverLetter+"\\",
                                                    sbDummy , (uint)sbDummy.Capacity-1 ,out dummy ,
                                                    out dummy , out dummy ,
                                                    sbFileSystemName , (uint)sbFileSystemName.Capacity-1) )
          {
            fileSystemName = sbFileSystemName.ToString();
          }
          else
          {
            // A failure is cached as "", so later reads return "" without asking the system again.
            fileSystemName = "";
          }
        }

        return fileSystemName;
      }
    }


    public LogicalDisk(string driverLetter)
    {
      if ( driverLetter == null ) return;
      
      this.driverLetter = driverLetter;
      if ( !NativeAPI.GetDiskFreeSpaceEx(this.driverLetter,out freeBytesToCaller,out totalBytes,out totalFreeBytes) )
      {
        // The failed call may already have written its outputs, so totalBytes is reset to 0.
        // freeSizeinLastQuery stays at its default of 0.
        this.totalBytes = 0L;
        return;
      }
      this.freeSizeinLastQuery = this.freeBytesToCaller;
    }

  }
}
