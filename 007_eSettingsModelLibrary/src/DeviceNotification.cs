/*
 * Declares the callback that receives the objects returned by a WMI query.
 */
using System.Management;
using eSettings.Logger;

namespace eSettings.Model.Library
{
    public delegate void WMIQueryCallBack(ManagementObjectCollection objects);
}
