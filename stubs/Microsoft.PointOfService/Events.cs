// Stand-in for the events of the POS for .NET library (Microsoft.PointOfService): the four
// delegates and their arguments, each stamped with the time it was made.
using System;

namespace Microsoft.PointOfService
{
    public delegate void DirectIOEventHandler(object sender, DirectIOEventArgs e);
    public delegate void DeviceErrorEventHandler(object sender, DeviceErrorEventArgs e);
    public delegate void OutputCompleteEventHandler(object sender, OutputCompleteEventArgs e);
    public delegate void StatusUpdateEventHandler(object sender, StatusUpdateEventArgs e);

    public class PosEventArgs : EventArgs
    {
        public DateTime TimeStamp { get; } = DateTime.Now;
    }

    public class DirectIOEventArgs : PosEventArgs
    {
        public DirectIOEventArgs(int eventNumber, int data, object obj)
        {
            EventNumber = eventNumber;
            Data = data;
            Object = obj;
        }

        public int EventNumber { get; }
        public int Data { get; }
        public object Object { get; }
    }

    public class DeviceErrorEventArgs : PosEventArgs
    {
        public DeviceErrorEventArgs(ErrorCode errorCode, int errorCodeExtended, ErrorLocus errorLocus, ErrorResponse errorResponse)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
            ErrorLocus = errorLocus;
            ErrorResponse = errorResponse;
        }

        public ErrorCode ErrorCode { get; }
        public int ErrorCodeExtended { get; }
        public ErrorLocus ErrorLocus { get; }
        public ErrorResponse ErrorResponse { get; set; }
    }

    public class OutputCompleteEventArgs : PosEventArgs
    {
        public OutputCompleteEventArgs(int outputId)
        {
            OutputId = outputId;
        }

        public int OutputId { get; }
    }

    public class StatusUpdateEventArgs : PosEventArgs
    {
        public StatusUpdateEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; }
    }
}
