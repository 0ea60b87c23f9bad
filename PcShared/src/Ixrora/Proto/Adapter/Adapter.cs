using System.CodeDom.Compiler;
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;

namespace Ixrora.Proto.Adapter
{
    public static class AdapterReflection
    {
        private static FileDescriptor descriptor;

        public static FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static AdapterReflection()
        {
            byte[] descriptorData = System.Convert.FromBase64String(string.Concat(
                "Cg1hZGFwdGVyLnByb3RvEhBwYy5wcm90by5hZGFwdGVyGh9nb29nbGUvcHJv",
                "dG9idWYvdGltZXN0YW1wLnByb3RvIugBCgpMb2dNZXNzYWdlEjQKBWxldmVs",
                "GAEgASgOMiUucGMucHJvdG8uYWRhcHRlci5Mb2dNZXNzYWdlLkxvZ0xldmVs",
                "EhAKCHRocmVhZElkGAIgASgJEg8KB21lc3NhZ2UYAyABKAkSEAoIY2F0ZWdv",
                "cnkYBCABKAkSKAoEdGltZRgFIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1l",
                "c3RhbXAiRQoITG9nTGV2ZWwSCQoFREVCVUcQABIICgRJTkZPEAESCwoHV0FS",
                "TklORxACEgwKCENSSVRJQ0FMEAMSCQoFRkFUQUwQBEIdChBuZXQucGFzY29t",
                "LnByb3RvQglQYkFkYXB0ZXJiBnByb3RvMw=="));
            descriptor = FileDescriptor.FromGeneratedCode(descriptorData,
                new FileDescriptor[] { TimestampReflection.Descriptor },
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new GeneratedClrTypeInfo(typeof(LogMessage), LogMessage.Parser,
                        new[] { "Level", "ThreadId", "Message", "Category", "Time" },
                        null,
                        new[] { typeof(LogMessage.Types.LogLevel) },
                        null,
                        null)
                }));
        }
    }

    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class LogMessage : IMessage<LogMessage>, IBufferMessage
    {
        private static readonly MessageParser<LogMessage> _parser = new MessageParser<LogMessage>(() => new LogMessage());
        private UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageParser<LogMessage> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return AdapterReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public LogMessage()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public LogMessage(LogMessage other) : this()
        {
            level_ = other.level_;
            threadId_ = other.threadId_;
            message_ = other.message_;
            category_ = other.category_;
            time_ = other.time_ != null ? other.time_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public LogMessage Clone()
        {
            return new LogMessage(this);
        }

        public const int LevelFieldNumber = 1;
        private LogMessage.Types.LogLevel level_ = LogMessage.Types.LogLevel.Debug;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public LogMessage.Types.LogLevel Level
        {
            get { return level_; }
            set { level_ = value; }
        }

        public const int ThreadIdFieldNumber = 2;
        private string threadId_ = "";

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string ThreadId
        {
            get { return threadId_; }
            set { threadId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int MessageFieldNumber = 3;
        private string message_ = "";

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int CategoryFieldNumber = 4;
        private string category_ = "";

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string Category
        {
            get { return category_; }
            set { category_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int TimeFieldNumber = 5;
        private Timestamp time_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Timestamp Time
        {
            get { return time_; }
            set { time_ = value; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as LogMessage);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(LogMessage other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (Level != other.Level) return false;
            if (ThreadId != other.ThreadId) return false;
            if (Message != other.Message) return false;
            if (Category != other.Category) return false;
            if (!object.Equals(Time, other.Time)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (Level != LogMessage.Types.LogLevel.Debug) hash ^= Level.GetHashCode();
            if (ThreadId.Length != 0) hash ^= ThreadId.GetHashCode();
            if (Message.Length != 0) hash ^= Message.GetHashCode();
            if (Category.Length != 0) hash ^= Category.GetHashCode();
            if (time_ != null) hash ^= Time.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Level != LogMessage.Types.LogLevel.Debug)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)Level);
            }
            if (ThreadId.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(ThreadId);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Message);
            }
            if (Category.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(Category);
            }
            if (time_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(Time);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (Level != LogMessage.Types.LogLevel.Debug)
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Level);
            if (ThreadId.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(ThreadId);
            if (Message.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(Message);
            if (Category.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(Category);
            if (time_ != null)
                size += 1 + CodedOutputStream.ComputeMessageSize(Time);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(LogMessage other)
        {
            if (other == null)
                return;
            if (other.Level != LogMessage.Types.LogLevel.Debug)
                Level = other.Level;
            if (other.ThreadId.Length != 0)
                ThreadId = other.ThreadId;
            if (other.Message.Length != 0)
                Message = other.Message;
            if (other.Category.Length != 0)
                Category = other.Category;
            if (other.time_ != null)
            {
                if (time_ == null)
                    Time = new Timestamp();
                Time.MergeFrom(other.Time);
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                    return;

                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                        Level = (LogMessage.Types.LogLevel)input.ReadEnum();
                        break;
                    case 18:
                        ThreadId = input.ReadString();
                        break;
                    case 26:
                        Message = input.ReadString();
                        break;
                    case 34:
                        Category = input.ReadString();
                        break;
                    case 42:
                        if (time_ == null)
                            Time = new Timestamp();
                        input.ReadMessage(Time);
                        break;
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static class Types
        {
            public enum LogLevel
            {
                [OriginalName("DEBUG")] Debug = 0,
                [OriginalName("INFO")] Info = 1,
                [OriginalName("WARNING")] Warning = 2,
                [OriginalName("CRITICAL")] Critical = 3,
                [OriginalName("FATAL")] Fatal = 4,
            }
        }
    }
}
