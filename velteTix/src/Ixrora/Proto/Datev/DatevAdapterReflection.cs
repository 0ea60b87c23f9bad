#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixrora.Proto.Datev {

  /// <summary>Holder for reflection information generated from datev_adapter.proto.</summary>
  public static class DatevAdapterReflection {

    #region Descriptor
    /// <summary>File descriptor for datev_adapter.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The CLR runs the static constructor before the first access to any static member, so this
      // getter only returns a value after the descriptor has been built. If that constructor
      // throws, for example on malformed Base64 or a schema that does not match the registered
      // types, every later access raises TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// The only write to this field shown here is in the static constructor. It is not marked
    /// readonly, so nothing but convention keeps it from being reassigned later.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this constructor at most once per application domain and serializes concurrent
    /// first accesses. Descriptor is therefore safe to read from several threads without extra
    /// locking. The two steps must stay in this order, because the byte array has to exist before
    /// FromGeneratedCode can parse it.
    /// </summary>
    static DatevAdapterReflection() {
      // The chunks are joined into one string before decoding, so where one chunk ends and the
      // next begins has no effect on the bytes produced. Each chunk is 60 characters, a multiple
      // of four, and only the last carries padding. The decoded bytes are a serialized schema.
      // Changing any chunk changes that schema, which must still agree with every type registered
      // below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNkYXRldl9hZGFwdGVyLnByb3RvEg5wYy5wcm90by5kYXRldhofZ29vZ2xl",
            "L3Byb3RvYnVmL3RpbWVzdGFtcC5wcm90byKcCAoHTWVzc2FnZRIKCgJpZBgB",
            "IAEoBBIiCgNieWUYCiABKAsyEy5wYy5wcm90by5kYXRldi5CeWVIABIoCgZv",
            "bkRpYWwYFCABKAsyFi5wYy5wcm90by5kYXRldi5PbkRpYWxIABIwCgpvbkRy",
            "b3BDYWxsGBUgASgLMhoucGMucHJvdG8uZGF0ZXYuT25Ecm9wQ2FsbEgAEjgK",
            "Dm5ld0NhbGxSZXF1ZXN0GB4gASgLMh4ucGMucHJvdG8uZGF0ZXYuTmV3Q2Fs",
            "bFJlcXVlc3RIABI6Cg9uZXdDYWxsUmVzcG9uc2UYHyABKAsyHy5wYy5wcm90",
            "by5kYXRldi5OZXdDYWxsUmVzcG9uc2VIABJKChdjYWxsU3RhdGVDaGFuZ2Vk",
            "UmVxdWVzdBggIAEoCzInLnBjLnByb3RvLmRhdGV2LkNhbGxTdGF0ZUNoYW5n",
            "ZWRSZXF1ZXN0SAASTAoYY2FsbFN0YXRlQ2hhbmdlZFJlc3BvbnNlGCEgASgL",
            "MigucGMucHJvdG8uZGF0ZXYuQ2FsbFN0YXRlQ2hhbmdlZFJlc3BvbnNlSAAS",
            "PgoRbmV3Sm91cm5hbFJlcXVlc3QYIiABKAsyIS5wYy5wcm90by5kYXRldi5O",
            "ZXdKb3VybmFsUmVxdWVzdEgAEkAKEm5ld0pvdXJuYWxSZXNwb25zZRgjIAEo",
            "CzIiLnBjLnByb3RvLmRhdGV2Lk5ld0pvdXJuYWxSZXNwb25zZUgAElAKGmNh",
            "bGxBZHJlc3NhdENoYW5nZWRSZXF1ZXN0GCQgASgLMioucGMucHJvdG8uZGF0",
            "ZXYuQ2FsbEFkcmVzc2F0Q2hhbmdlZFJlcXVlc3RIABJSChtjYWxsQWRyZXNz",
            "YXRDaGFuZ2VkUmVzcG9uc2UYJSABKAsyKy5wYy5wcm90by5kYXRldi5DYWxs",
            "QWRyZXNzYXRDaGFuZ2VkUmVzcG9uc2VIABJAChJzZGRRdWVyeUFsbFJlcXVl",
            "c3QYJiABKAsyIi5wYy5wcm90by5kYXRldi5TZGRRdWVyeUFsbFJlcXVlc3RI",
            "ABJCChNzZGRRdWVyeUFsbFJlc3BvbnNlGCcgASgLMiMucGMucHJvdG8uZGF0",
            "ZXYuU2RkUXVlcnlBbGxSZXNwb25zZUgAEl4KIXVwbG9hZFNkZFBob25lYm9v",
            "a0ludGVybmFsUmVxdWVzdBgoIAEoCzIxLnBjLnByb3RvLmRhdGV2LlVwbG9h",
            "ZFNkZFBob25lYm9va0ludGVybmFsUmVxdWVzdEgAEmAKInVwbG9hZFNkZFBo",
            "b25lYm9va0ludGVybmFsUmVzcG9uc2UYKSABKAsyMi5wYy5wcm90by5kYXRl",
            "di5VcGxvYWRTZGRQaG9uZWJvb2tJbnRlcm5hbFJlc3BvbnNlSABCBQoDbXNn",
            "IrYBCghTZGRFbnRyeRIUCgxhZHJlc3NhdGVuSWQYASABKAkSDAoEbmFtZRgC",
            "IAEoCRISCgpkYXRhU291cmNlGAMgASgJEg4KBm51bWJlchgEIAEoCRIMCgRu",
            "b3RlGAUgASgJEisKBHR5cGUYBiABKA4yHS5wYy5wcm90by5kYXRldi5TZGRF",
            "bnRyeS5UeXBlIicKBFR5cGUSCwoHVU5LTk9XThAAEgkKBVBIT05FEAESBwoD",
            "RkFYEAIi/AEKEVNkZFBob25lYm9va0VudHJ5EhQKDGFkcmVzc2F0ZW5JZBgB",
            "IAEoCRIMCgRuYW1lGAIgASgJEhIKCmRhdGFTb3VyY2UYAyABKAkSDAoEbm90",
            "ZRgEIAEoCRI0CgR0eXBlGAUgASgOMiYucGMucHJvdG8uZGF0ZXYuU2RkUGhv",
            "bmVib29rRW50cnkuVHlwZRINCgVwaG9uZRgGIAEoCRITCgttb2JpbGVQaG9u",
            "ZRgHIAEoCRIRCglob21lUGhvbmUYCCABKAkSCwoDZmF4GAkgASgJIicKBFR5",
            "cGUSCwoHVU5LTk9XThAAEgkKBVBIT05FEAESBwoDRkFYEAIiPwoSU2RkUXVl",
            "cnlBbGxSZXF1ZXN0EhMKC2FsbENvbnRhY3RzGAEgASgIEhQKDGluc3RpdHV0",
            "aW9ucxgCIAEoCCJqChNTZGRRdWVyeUFsbFJlc3BvbnNlEikKB2VudHJpZXMY",
            "ASADKAsyGC5wYy5wcm90by5kYXRldi5TZGRFbnRyeRIoCgdmYWlsdXJlGAIg",
            "ASgLMhcucGMucHJvdG8uZGF0ZXYuRmFpbHVyZSJLCiFVcGxvYWRTZGRQaG9u",
            "ZWJvb2tJbnRlcm5hbFJlcXVlc3QSEQoJdGFyZ2V0VXJsGAEgASgJEhMKC2Nv",
            "bnRlbnRUeXBlGAIgASgJIl8KIlVwbG9hZFNkZFBob25lYm9va0ludGVybmFs",
            "UmVzcG9uc2USDwoHc3VjY2VzcxgBIAEoCBIUCgxlcnJvck1lc3NhZ2UYAiAB",
            "KAkSEgoKaHR0cFN0YXR1cxgDIAEoBSIFCgNCeWUiCQoHRmFpbHVyZSI0CgZP",
            "bkRpYWwSKgoIY2FsbERhdGEYASABKAsyGC5wYy5wcm90by5kYXRldi5DYWxs",
            "RGF0YSI4CgpPbkRyb3BDYWxsEioKCGNhbGxEYXRhGAEgASgLMhgucGMucHJv",
            "dG8uZGF0ZXYuQ2FsbERhdGEiPAoOTmV3Q2FsbFJlcXVlc3QSKgoIY2FsbERh",
            "dGEYASABKAsyGC5wYy5wcm90by5kYXRldi5DYWxsRGF0YSJOCg9OZXdDYWxs",
            "UmVzcG9uc2USDwoHc3VjY2VzcxgBIAEoCBIqCghjYWxsRGF0YRgCIAEoCzIY",
            "LnBjLnByb3RvLmRhdGV2LkNhbGxEYXRhIkUKF0NhbGxTdGF0ZUNoYW5nZWRS",
            "ZXF1ZXN0EioKCGNhbGxEYXRhGAEgASgLMhgucGMucHJvdG8uZGF0ZXYuQ2Fs",
            "bERhdGEiVwoYQ2FsbFN0YXRlQ2hhbmdlZFJlc3BvbnNlEg8KB3N1Y2Nlc3MY",
            "ASABKAgSKgoIY2FsbERhdGEYAiABKAsyGC5wYy5wcm90by5kYXRldi5DYWxs",
            "RGF0YSI/ChFOZXdKb3VybmFsUmVxdWVzdBIqCghjYWxsRGF0YRgBIAEoCzIY",
            "LnBjLnByb3RvLmRhdGV2LkNhbGxEYXRhIlEKEk5ld0pvdXJuYWxSZXNwb25z",
            "ZRIPCgdzdWNjZXNzGAEgASgIEioKCGNhbGxEYXRhGAIgASgLMhgucGMucHJv",
            "dG8uZGF0ZXYuQ2FsbERhdGEiSAoaQ2FsbEFkcmVzc2F0Q2hhbmdlZFJlcXVl",
            "c3QSKgoIY2FsbERhdGEYASABKAsyGC5wYy5wcm90by5kYXRldi5DYWxsRGF0",
            "YSJaChtDYWxsQWRyZXNzYXRDaGFuZ2VkUmVzcG9uc2USDwoHc3VjY2VzcxgB",
            "IAEoCBIqCghjYWxsRGF0YRgCIAEoCzIYLnBjLnByb3RvLmRhdGV2LkNhbGxE",
            "YXRhIooCCghDYWxsRGF0YRIOCgZjYWxsSWQYASABKAkSDgoGU3luY0lEGAIg",
            "ASgJEhEKCURpcmVjdGlvbhgDIAEoBRIpCgVCZWdpbhgEIAEoCzIaLmdvb2ds",
            "ZS5wcm90b2J1Zi5UaW1lc3RhbXASJwoDRW5kGAUgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcBIRCglDYWxsU3RhdGUYBiABKAUSFgoOQWRyZXNz",
            "YXRlbm5hbWUYByABKAkSFAoMQWRyZXNzYXRlbklkGAggASgJEhIKCkRhdGFT",
            "b3VyY2UYCSABKAkSFAoMQ2FsbGVkTnVtYmVyGAogASgJEgwKBE5vdGUYCyAB",
            "KAlCHAoRbmV0LnBhc2NvbS5jbGllbnRCB1BiRGF0ZXZiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes, links them to the Timestamp descriptor, whose array
      // must list every file the schema imports, and then pairs the GeneratedClrTypeInfo entries
      // with the schema's messages by position. The list of twenty entries must therefore follow
      // the schema's message order, and each property-name array must follow its message's field
      // order. For example, the eleven CallData names from CallId to Note map, one to one, onto
      // its eleven fields. In each entry the arguments are the CLR type, its parser, the property
      // names, the oneof names, the nested enum types, extensions and nested messages. Message is
      // the only entry with a oneof, named Msg. SddEntry and SddPhonebookEntry each pass a nested
      // Type enum. Bye and Failure pass null property names, so they have no fields. The outer
      // info passes null for top-level enums and extensions, so the file defines neither.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.Message), global::Ixrora.Proto.Datev.Message.Parser, new[]{ "Id", "Bye", "OnDial", "OnDropCall", "NewCallRequest", "NewCallResponse", "CallStateChangedRequest", "CallStateChangedResponse", "NewJournalRequest", "NewJournalResponse", "CallAdressatChangedRequest", "CallAdressatChangedResponse", "SddQueryAllRequest", "SddQueryAllResponse", "UploadSddPhonebookInternalRequest", "UploadSddPhonebookInternalResponse" }, new[]{ "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddEntry), global::Ixrora.Proto.Datev.SddEntry.Parser, new[]{ "AdressatenId", "Name", "DataSource", "Number", "Note", "Type" }, null, new[]{ typeof(global::Ixrora.Proto.Datev.SddEntry.Types.Type) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddPhonebookEntry), global::Ixrora.Proto.Datev.SddPhonebookEntry.Parser, new[]{ "AdressatenId", "Name", "DataSource", "Note", "Type", "Phone", "MobilePhone", "HomePhone", "Fax" }, null, new[]{ typeof(global::Ixrora.Proto.Datev.SddPhonebookEntry.Types.Type) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddQueryAllRequest), global::Ixrora.Proto.Datev.SddQueryAllRequest.Parser, new[]{ "AllContacts", "Institutions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddQueryAllResponse), global::Ixrora.Proto.Datev.SddQueryAllResponse.Parser, new[]{ "Entries", "Failure" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.UploadSddPhonebookInternalRequest), global::Ixrora.Proto.Datev.UploadSddPhonebookInternalRequest.Parser, new[]{ "TargetUrl", "ContentType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.UploadSddPhonebookInternalResponse), global::Ixrora.Proto.Datev.UploadSddPhonebookInternalResponse.Parser, new[]{ "Success", "ErrorMessage", "HttpStatus" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.Bye), global::Ixrora.Proto.Datev.Bye.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.Failure), global::Ixrora.Proto.Datev.Failure.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.OnDial), global::Ixrora.Proto.Datev.OnDial.Parser, new[]{ "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.OnDropCall), global::Ixrora.Proto.Datev.OnDropCall.Parser, new[]{ "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.NewCallRequest), global::Ixrora.Proto.Datev.NewCallRequest.Parser, new[]{ "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.NewCallResponse), global::Ixrora.Proto.Datev.NewCallResponse.Parser, new[]{ "Success", "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.CallStateChangedRequest), global::Ixrora.Proto.Datev.CallStateChangedRequest.Parser, new[]{ "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.CallStateChangedResponse), global::Ixrora.Proto.Datev.CallStateChangedResponse.Parser, new[]{ "Success", "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.NewJournalRequest), global::Ixrora.Proto.Datev.NewJournalRequest.Parser, new[]{ "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.NewJournalResponse), global::Ixrora.Proto.Datev.NewJournalResponse.Parser, new[]{ "Success", "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.CallAdressatChangedRequest), global::Ixrora.Proto.Datev.CallAdressatChangedRequest.Parser, new[]{ "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.CallAdressatChangedResponse), global::Ixrora.Proto.Datev.CallAdressatChangedResponse.Parser, new[]{ "Success", "CallData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.CallData), global::Ixrora.Proto.Datev.CallData.Parser, new[]{ "CallId", "SyncID", "Direction", "Begin", "End", "CallState", "Adressatenname", "AdressatenId", "DataSource", "CalledNumber", "Note" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
