#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixrora.Proto.Datev {

  /// <summary>Holder for reflection information generated from datev.proto</summary>
  public static class DatevReflection {
    #region Descriptor
    /// <summary>File descriptor for datev.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first if it has not run yet, so callers
      // never see an unset field. If decoding or descriptor building threw, the type initializer
      // has failed and every access here throws TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below and never replaced afterwards, so all message
    /// types share one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once, on one thread, before the first member access, so the
    /// descriptor needs no locking. The steps must stay in order: the bytes are decoded before
    /// FromGeneratedCode is called.
    /// </summary>
    static DatevReflection() {
      // The pieces are joined with string.Concat and decoded as one base64 text, so their order
      // and exact characters matter; any change that leaves invalid base64 makes FromBase64String
      // throw FormatException. The decoded bytes must describe the same messages, in the same
      // order, as the type info list passed to FromGeneratedCode below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtkYXRldi5wcm90bxIOcGMucHJvdG8uZGF0ZXYaH2dvb2dsZS9wcm90b2J1",
            "Zi90aW1lc3RhbXAucHJvdG8i2gYKB01lc3NhZ2USCgoCaWQYASABKAQSIgoD",
            "YnllGAogASgLMhMucGMucHJvdG8uZGF0ZXYuQnllSAASKAoGb25EaWFsGBQg",
            "ASgLMhYucGMucHJvdG8uZGF0ZXYuT25EaWFsSAASMAoKb25Ecm9wQ2FsbBgV",
            "IAEoCzIaLnBjLnByb3RvLmRhdGV2Lk9uRHJvcENhbGxIABI4Cg5uZXdDYWxs",
            "UmVxdWVzdBgeIAEoCzIeLnBjLnByb3RvLmRhdGV2Lk5ld0NhbGxSZXF1ZXN0",
            "SAASOgoPbmV3Q2FsbFJlc3BvbnNlGB8gASgLMh8ucGMucHJvdG8uZGF0ZXYu",
            "TmV3Q2FsbFJlc3BvbnNlSAASSgoXY2FsbFN0YXRlQ2hhbmdlZFJlcXVlc3QY",
            "ICABKAsyJy5wYy5wcm90by5kYXRldi5DYWxsU3RhdGVDaGFuZ2VkUmVxdWVz",
            "dEgAEkwKGGNhbGxTdGF0ZUNoYW5nZWRSZXNwb25zZRghIAEoCzIoLnBjLnBy",
            "b3RvLmRhdGV2LkNhbGxTdGF0ZUNoYW5nZWRSZXNwb25zZUgAEj4KEW5ld0pv",
            "dXJuYWxSZXF1ZXN0GCIgASgLMiEucGMucHJvdG8uZGF0ZXYuTmV3Sm91cm5h",
            "bFJlcXVlc3RIABJAChJuZXdKb3VybmFsUmVzcG9uc2UYIyABKAsyIi5wYy5w",
            "cm90by5kYXRldi5OZXdKb3VybmFsUmVzcG9uc2VIABJQChpjYWxsQWRyZXNz",
            "YXRDaGFuZ2VkUmVxdWVzdBgkIAEoCzIqLnBjLnByb3RvLmRhdGV2LkNhbGxB",
            "ZHJlc3NhdENoYW5nZWRSZXF1ZXN0SAASUgobY2FsbEFkcmVzc2F0Q2hhbmdl",
            "ZFJlc3BvbnNlGCUgASgLMisucGMucHJvdG8uZGF0ZXYuQ2FsbEFkcmVzc2F0",
            "Q2hhbmdlZFJlc3BvbnNlSAASQAoSc2RkUXVlcnlBbGxSZXF1ZXN0GCYgASgL",
            "MiIucGMucHJvdG8uZGF0ZXYuU2RkUXVlcnlBbGxSZXF1ZXN0SAASQgoTc2Rk",
            "UXVlcnlBbGxSZXNwb25zZRgnIAEoCzIjLnBjLnByb3RvLmRhdGV2LlNkZFF1",
            "ZXJ5QWxsUmVzcG9uc2VIAEIFCgNtc2citgEKCFNkZEVudHJ5EhQKDGFkcmVz",
            "c2F0ZW5JZBgBIAEoCRIMCgRuYW1lGAIgASgJEhIKCmRhdGFTb3VyY2UYAyAB",
            "KAkSDgoGbnVtYmVyGAQgASgJEgwKBG5vdGUYBSABKAkSKwoEdHlwZRgGIAEo",
            "DjIdLnBjLnByb3RvLmRhdGV2LlNkZEVudHJ5LlR5cGUiJwoEVHlwZRILCgdV",
            "TktOT1dOEAASCQoFUEhPTkUQARIHCgNGQVgQAiI/ChJTZGRRdWVyeUFsbFJl",
            "cXVlc3QSEwoLYWxsQ29udGFjdHMYASABKAgSFAoMaW5zdGl0dXRpb25zGAIg",
            "ASgIImoKE1NkZFF1ZXJ5QWxsUmVzcG9uc2USKQoHZW50cmllcxgBIAMoCzIY",
            "LnBjLnByb3RvLmRhdGV2LlNkZEVudHJ5EigKB2ZhaWx1cmUYAiABKAsyFy5w",
            "Yy5wcm90by5kYXRldi5GYWlsdXJlIgUKA0J5ZSIJCgdGYWlsdXJlIjQKBk9u",
            "RGlhbBIqCghjYWxsRGF0YRgBIAEoCzIYLnBjLnByb3RvLmRhdGV2LkNhbGxE",
            "YXRhIjgKCk9uRHJvcENhbGwSKgoIY2FsbERhdGEYASABKAsyGC5wYy5wcm90",
            "by5kYXRldi5DYWxsRGF0YSI8Cg5OZXdDYWxsUmVxdWVzdBIqCghjYWxsRGF0",
            "YRgBIAEoCzIYLnBjLnByb3RvLmRhdGV2LkNhbGxEYXRhIk4KD05ld0NhbGxS",
            "ZXNwb25zZRIPCgdzdWNjZXNzGAEgASgIEioKCGNhbGxEYXRhGAIgASgLMhgu",
            "cGMucHJvdG8uZGF0ZXYuQ2FsbERhdGEiRQoXQ2FsbFN0YXRlQ2hhbmdlZFJl",
            "cXVlc3QSKgoIY2FsbERhdGEYASABKAsyGC5wYy5wcm90by5kYXRldi5DYWxs",
            "RGF0YSJXChhDYWxsU3RhdGVDaGFuZ2VkUmVzcG9uc2USDwoHc3VjY2VzcxgB",
            "IAEoCBIqCghjYWxsRGF0YRgCIAEoCzIYLnBjLnByb3RvLmRhdGV2LkNhbGxE",
            "YXRhIj8KEU5ld0pvdXJuYWxSZXF1ZXN0EioKCGNhbGxEYXRhGAEgASgLMhgu",
            "cGMucHJvdG8uZGF0ZXYuQ2FsbERhdGEiUQoSTmV3Sm91cm5hbFJlc3BvbnNl",
            "Eg8KB3N1Y2Nlc3MYASABKAgSKgoIY2FsbERhdGEYAiABKAsyGC5wYy5wcm90",
            "by5kYXRldi5DYWxsRGF0YSJIChpDYWxsQWRyZXNzYXRDaGFuZ2VkUmVxdWVz",
            "dBIqCghjYWxsRGF0YRgBIAEoCzIYLnBjLnByb3RvLmRhdGV2LkNhbGxEYXRh",
            "IloKG0NhbGxBZHJlc3NhdENoYW5nZWRSZXNwb25zZRIPCgdzdWNjZXNzGAEg",
            "ASgIEioKCGNhbGxEYXRhGAIgASgLMhgucGMucHJvdG8uZGF0ZXYuQ2FsbERh",
            "dGEiigIKCENhbGxEYXRhEg4KBmNhbGxJZBgBIAEoCRIOCgZTeW5jSUQYAiAB",
            "KAkSEQoJRGlyZWN0aW9uGAMgASgFEikKBUJlZ2luGAQgASgLMhouZ29vZ2xl",
            "LnByb3RvYnVmLlRpbWVzdGFtcBInCgNFbmQYBSABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wEhEKCUNhbGxTdGF0ZRgGIAEoBRIWCg5BZHJlc3Nh",
            "dGVubmFtZRgHIAEoCRIUCgxBZHJlc3NhdGVuSWQYCCABKAkSEgoKRGF0YVNv",
            "dXJjZRgJIAEoCRIUCgxDYWxsZWROdW1iZXIYCiABKAkSDAoETm90ZRgLIAEo",
            "CUIcChFuZXQucGFzY29tLmNsaWVudEIHUGJEYXRldmIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.Message), global::Ixrora.Proto.Datev.Message.Parser, new[]{ "Id", "Bye", "OnDial", "OnDropCall", "NewCallRequest", "NewCallResponse", "CallStateChangedRequest", "CallStateChangedResponse", "NewJournalRequest", "NewJournalResponse", "CallAdressatChangedRequest", "CallAdressatChangedResponse", "SddQueryAllRequest", "SddQueryAllResponse" }, new[]{ "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddEntry), global::Ixrora.Proto.Datev.SddEntry.Parser, new[]{ "AdressatenId", "Name", "DataSource", "Number", "Note", "Type" }, null, new[]{ typeof(global::Ixrora.Proto.Datev.SddEntry.Types.Type) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddQueryAllRequest), global::Ixrora.Proto.Datev.SddQueryAllRequest.Parser, new[]{ "AllContacts", "Institutions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Datev.SddQueryAllResponse), global::Ixrora.Proto.Datev.SddQueryAllResponse.Parser, new[]{ "Entries", "Failure" }, null, null, null, null),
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
