/*
 * Builds a DeviceClass for the given GUID, always passing true as its second argument.
 */
using System;

namespace eSettings.Model.Library
{
	public class DeviceMgmt
	{
		public static DeviceClass GetDeviceClass(Guid guid)
		{
			return new DeviceClass(guid, true);
		}
	}
}
