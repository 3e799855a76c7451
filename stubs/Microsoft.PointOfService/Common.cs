// Stand-in for the POS for .NET library (Microsoft.PointOfService): its exception, DirectIO
// result, statistic and device explorer, with only what CO_UPOSPrinter and POSPrinterTest use.
using System;
using System.ComponentModel;

namespace Microsoft.PointOfService
{
    public class PosControlException : Exception
    {
        public PosControlException(string message, ErrorCode errorCode, int errorCodeExtended)
            : base(message)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
        }

        public ErrorCode ErrorCode { get; }
        public int ErrorCodeExtended { get; }
    }

    public class DirectIOData
    {
        public DirectIOData(int data, object obj)
        {
            Data = data;
            Object = obj;
        }

        public int Data { get; }
        public object Object { get; }
    }

    public class Statistic
    {
        public Statistic(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class DeviceInfo
    {
        public DeviceInfo(string serviceObjectName, DeviceType type)
        {
            ServiceObjectName = serviceObjectName;
            Type = type;
        }

        public string ServiceObjectName { get; }
        public DeviceType Type { get; }
    }

    /// <summary>
    /// Lists the service objects installed on this machine. None is installed here, so both
    /// lists are empty.
    /// </summary>
    public class PosExplorer
    {
        public PosExplorer(ISynchronizeInvoke synchronizingObject)
        {
        }

        public DeviceInfo[] GetDevices()
        {
            return new DeviceInfo[0];
        }

        public DeviceInfo[] GetDevices(DeviceType type)
        {
            return Array.FindAll(GetDevices(), d => d.Type == type);
        }
    }
}
