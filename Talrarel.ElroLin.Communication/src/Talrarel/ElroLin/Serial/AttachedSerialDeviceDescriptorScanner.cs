using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace Talrarel.ElroLin.Serial
{
    /// <summary>
    /// Serial Device Scanner scans all serial ports to determine which ports are TALRAREL devices.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AttachedSerialDeviceDescriptorScanner : IAttachedSerialDeviceDescriptorScanner
    {
        readonly List<string> _validDeviceNames = new List<string>();
         
        /// <summary>
        /// When the list is null or empty, no name filtering is applied and every matching device
        /// is returned.
        /// </summary>
        public AttachedSerialDeviceDescriptorScanner(List<string> validDeviceNames = null)
        {
            if(validDeviceNames != null)
            _validDeviceNames = validDeviceNames;
        }

        /// <summary>
        /// Finds PnP entities whose manufacturer is "TALRAREL" and whose display name contains a
        /// COM port. For example, a name of "Meter (COM7)" yields the port "COM7".
        /// </summary>
        public List<AttachedSerialDeviceDescriptor> Scan()
        {
            try
            {
                // The WMI call and the property reads can throw. The catch below turns any failure
                // into an empty list, so callers cannot tell an error from having no devices.
                var searcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
                var results = (from item in searcher.Get().OfType<ManagementObject>()
                               where item.Properties["Manufacturer"].Value != null
                               select new { Name = item.Properties["DeviceID"].Value.ToString(), Description = item.Properties["Name"].Value.ToString(), Manufacturer = item.Properties["Manufacturer"].Value.ToString() } into mo
                               where mo.Manufacturer == "TALRAREL" && Regex.Match(mo.Description, "(COM\\d+)").Success
                               select new AttachedSerialDeviceDescriptor(mo.Name, Regex.Match(mo.Description, "(COM\\d+)").Groups[1].Value)).ToList();

                searcher.Dispose();

                return _validDeviceNames.Any() ? FilterOutInvalidDevices(results) : results;
            }
            catch
            {
                return new List<AttachedSerialDeviceDescriptor>();
            }
        }

        

        private List<AttachedSerialDeviceDescriptor> FilterOutInvalidDevices( List<AttachedSerialDeviceDescriptor> results )
        {
            // Only the device ID is lowercased, so valid names must be supplied in lower case to
            // match.
            return results.Where(spd => _validDeviceNames.Any( validName => spd.Name.ToLower().Contains(validName))).ToList();
        }
    }

}
