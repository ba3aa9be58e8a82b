/*
 * Read-only DICOM general equipment attributes: institution, station, manufacturer and model, and
 * serial number. It also gives software versions as an array and spatial resolution as a string.
 */
using System;

namespace de.syriRia.Common
{
    public interface IGeneralEquipmentDataProvider : IDataProvider
    {
        String InstitutionName {get;}
        String InstitutionAddress {get;}
        String[] SoftwareVersions {get;}
        String StationName {get;}
        String Manufacturer {get;}
        String ManufacturersModelName {get;}
        String DeviceSerialNumber {get;}
        String SpatialResolution { get; }
    }
}
