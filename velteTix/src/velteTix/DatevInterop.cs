/*
 * Converts call data between the protobuf CallData and the native struct that the DATEV adapter
 * library takes by reference, and declares the library's entry points. ProtoToCallData allocates
 * unmanaged copies of the strings, which FreeCallData must release once the native call is done.
 * CallDataToProto copies the strings back into managed ones. Dates cross as OLE doubles, and 0 on
 * either side means no date.
 */
using System;
using System.Runtime.InteropServices;
using Google.Protobuf.WellKnownTypes;

namespace velteTix
{
    /// <summary>
    /// The P/Invoke face of the native DATEV adapter library. Strings cross as pointers in the
    /// platform's Auto encoding, dates as OLE DATE doubles, where 0 stands for no date.
    /// </summary>
    public static class DatevInterop
    {
        private const string LIBRARY = "DatevAdapter";

        public enum LogLevel
        {
            LEVEL_TRACE = 0,
        }

        /// <summary>
        /// 0 is left for a call whose direction is not known.
        /// </summary>
        public enum CallDirection
        {
            DIRECTION_OUTGOING = 1,
        }

        public delegate void CallDataCallback(ref CallData callData);

        /// <summary>
        /// Blittable, so a callback's changes reach the native caller. Mono marshals no DateTime in a
        /// struct, so Begin and End are kept as doubles.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CallData
        {
            /// <summary>
            /// Field order and types mirror the native struct, so reordering or retyping them
            /// breaks every call.
            /// </summary>
            public IntPtr CallID;
            public IntPtr SyncID;
            public CallDirection Direction;
            /// <summary>
            /// Kept private so that callers go through Begin and End, which convert to and from
            /// DateTime.
            /// </summary>
            private double begin;
            private double end;
            public int CallState;
            public IntPtr Adressatenname;
            public IntPtr AdressatenId;
            public IntPtr DataSource;
            public IntPtr CalledNumber;
            public IntPtr Note;

            /// <summary>
            /// Reading a stored 0 gives the OLE base date, which ToTimestamp maps back to no date.
            /// </summary>
            public DateTime Begin { get { return DateTime.FromOADate(begin); } set { begin = value.ToOADate(); } }
            public DateTime End { get { return DateTime.FromOADate(end); } set { end = value.ToOADate(); } }
        }

        /// <summary>
        /// onDial and onDropCall are raw function pointers, so the caller must keep the delegates
        /// behind them alive for as long as the library may call them.
        /// </summary>
        [DllImport(LIBRARY)]
        public static extern int DatevInit(IntPtr onDial, IntPtr onDropCall, LogLevel logLevel);

        [DllImport(LIBRARY)]
        public static extern int DatevStart();

        [DllImport(LIBRARY)]
        public static extern void DatevShutdown();

        [DllImport(LIBRARY)]
        public static extern int DatevNewCall(ref CallData callData);

        [DllImport(LIBRARY)]
        public static extern int DatevCallStateChanged(ref CallData callData);

        [DllImport(LIBRARY)]
        public static extern int DatevCallAdressatChanged(ref CallData callData);

        [DllImport(LIBRARY)]
        public static extern int DatevNewJournal(ref CallData callData);

        /// <summary>
        /// The library answers with a C boolean: any value but 0 is success.
        /// </summary>
        public static bool DatevIntResultToBool(int result)
        {
            return result != 0;
        }

        public static Ixrora.Proto.Datev.CallData CallDataToProto(CallData callData)
        {
            return new Ixrora.Proto.Datev.CallData
            {
                CallId = Marshal.PtrToStringAuto(callData.CallID) ?? String.Empty,
                SyncID = Marshal.PtrToStringAuto(callData.SyncID) ?? String.Empty,
                Direction = (int)callData.Direction,
                Begin = ToTimestamp(callData.Begin),
                End = ToTimestamp(callData.End),
                CallState = callData.CallState,
                Adressatenname = Marshal.PtrToStringAuto(callData.Adressatenname) ?? String.Empty,
                AdressatenId = Marshal.PtrToStringAuto(callData.AdressatenId) ?? String.Empty,
                DataSource = Marshal.PtrToStringAuto(callData.DataSource) ?? String.Empty,
                CalledNumber = Marshal.PtrToStringAuto(callData.CalledNumber) ?? String.Empty,
                Note = Marshal.PtrToStringAuto(callData.Note) ?? String.Empty,
            };
        }

        /// <summary>
        /// The strings are copied into CoTaskMem; FreeCallData releases them.
        /// </summary>
        public static CallData ProtoToCallData(Ixrora.Proto.Datev.CallData proto)
        {
            return new CallData
            {
                CallID = Marshal.StringToCoTaskMemAuto(proto.CallId),
                SyncID = Marshal.StringToCoTaskMemAuto(proto.SyncID),
                Direction = (CallDirection)proto.Direction,
                Begin = ToDateTime(proto.Begin),
                End = ToDateTime(proto.End),
                CallState = proto.CallState,
                Adressatenname = Marshal.StringToCoTaskMemAuto(proto.Adressatenname),
                AdressatenId = Marshal.StringToCoTaskMemAuto(proto.AdressatenId),
                DataSource = Marshal.StringToCoTaskMemAuto(proto.DataSource),
                CalledNumber = Marshal.StringToCoTaskMemAuto(proto.CalledNumber),
                Note = Marshal.StringToCoTaskMemAuto(proto.Note),
            };
        }

        public static void FreeCallData(CallData callData)
        {
            // Releases each of the seven string pointers; FreeCoTaskMem does nothing for a zero
            // pointer.
            foreach (var text in new[] { callData.CallID, callData.SyncID, callData.Adressatenname, callData.AdressatenId, callData.DataSource, callData.CalledNumber, callData.Note })
            {
                Marshal.FreeCoTaskMem(text);
            }
        }

        private static Timestamp ToTimestamp(DateTime date)
        {
            // A date whose OLE value is 0 gets no timestamp, so the proto field stays unset. Other
            // dates go to UTC first, because Timestamp.FromDateTime accepts only UTC.
            return date.ToOADate() == 0 ? null : Timestamp.FromDateTime(date.ToUniversalTime());
        }

        private static DateTime ToDateTime(Timestamp timestamp)
        {
            // The inverse: no timestamp becomes OLE 0, and a timestamp is turned from UTC into
            // local time, so a round trip through the struct keeps the instant.
            return timestamp == null ? DateTime.FromOADate(0) : timestamp.ToDateTime().ToLocalTime();
        }
    }
}
