/*
 * Describes storage as a tree read only through getters: an IDrive holds a collection of
 * IPhysicalDisk, and each physical disk holds its ILogicalDisk volumes. DiskType classifies the
 * physical disk.
 */
using System;

using eSettings.Model.ComputerInterface.Component.Drive;

namespace eSettings.Model.ComputerInterface.Component.Drive
{
	public enum DiskType {
		UNKNOWN ,
		HDD ,
		ODD
	}
	
	public interface IDrive {
		System.Collections.ObjectModel.Collection<IPhysicalDisk>  Disks{ get ; }
		
		bool Ready { get ; }
	}
	
	public interface ILogicalDisk {
		
		string DriveLetter { get ; }
		
		ulong TotalSize { get ; }
		ulong FreeSize { get ; } 
		string FileSystemType { get ; } 
	}
	
	public interface IPhysicalDisk {
		
		string Model { get ; }
		string SerialNumber { get ; }
		string Interface { get ; }
		ulong Size { get ; }
		DiskType Type { get ; }
		
		System.Collections.ObjectModel.Collection<ILogicalDisk>  Volumes { get ; }
	}
}
