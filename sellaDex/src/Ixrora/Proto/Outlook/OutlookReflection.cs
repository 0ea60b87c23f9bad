#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixrora.Proto.Outlook {

  /// <summary>Holder for reflection information generated from outlook.proto</summary>
  public static class OutlookReflection {

    #region Descriptor
    /// <summary>File descriptor for outlook.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the same descriptor instance on every call. No rebuilding or locking is needed,
      // because the static constructor has already set the field by the time this getter runs.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only once, by the static constructor, and only read after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain and makes it thread-safe. If decoding or
    /// descriptor building throws, the type stays unusable: every later access raises
    /// TypeInitializationException.
    /// </summary>
    static OutlookReflection() {
      // string.Concat joins the chunks into a single base64 string, and FromBase64String turns it
      // into the serialized file descriptor bytes. Bad base64 would throw FormatException here,
      // which surfaces through the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1vdXRsb29rLnByb3RvEhBwYy5wcm90by5vdXRsb29rIsEECgdNZXNzYWdl",
            "EgoKAmlkGAEgASgEEiQKA2J5ZRgKIAEoCzIVLnBjLnByb3RvLm91dGxvb2su",
            "QnllSAASLAoHZmFpbHVyZRgLIAEoCzIZLnBjLnByb3RvLm91dGxvb2suRmFp",
            "bHVyZUgAEk8KGmZldGNoX2FsbF9jb250YWN0c19yZXF1ZXN0GBUgASgLMiku",
            "cGMucHJvdG8ub3V0bG9vay5GZXRjaEFsbENvbnRhY3RzUmVxdWVzdEgAElEK",
            "G2ZldGNoX2FsbF9jb250YWN0c19yZXNwb25zZRgWIAEoCzIqLnBjLnByb3Rv",
            "Lm91dGxvb2suRmV0Y2hBbGxDb250YWN0c1Jlc3BvbnNlSAASVgoeZmV0Y2hf",
            "bWFwaV9mb2xkZXJfZmFpbGVkX2V2ZW50GBcgASgLMiwucGMucHJvdG8ub3V0",
            "bG9vay5GZXRjaE1hcGlGb2xkZXJGYWlsZWRFdmVudEgAEkkKF2Fib3J0X2Zl",
            "dGNoX2FsbF9yZXF1ZXN0GBggASgLMiYucGMucHJvdG8ub3V0bG9vay5BYm9y",
            "dEZldGNoQWxsUmVxdWVzdEgAEkIKE3BpY2tfZm9sZGVyX3JlcXVlc3QYHiAB",
            "KAsyIy5wYy5wcm90by5vdXRsb29rLlBpY2tGb2xkZXJSZXF1ZXN0SAASRAoU",
            "cGlja19mb2xkZXJfcmVzcG9uc2UYHyABKAsyJC5wYy5wcm90by5vdXRsb29r",
            "LlBpY2tGb2xkZXJSZXNwb25zZUgAQgUKA21zZyIFCgNCeWUiCQoHRmFpbHVy",
            "ZSIWChRBYm9ydEZldGNoQWxsUmVxdWVzdCJGCgpNYXBpRm9sZGVyEhQKDGRp",
            "c3BsYXlfbmFtZRgBIAEoCRIQCghlbnRyeV9pZBgCIAEoCRIQCghzdG9yZV9p",
            "ZBgDIAEoCSLrAQoHQ29udGFjdBIQCghlbnRyeV9pZBgBIAEoCRIRCglmdWxs",
            "X25hbWUYAiABKAkSEgoKZmlyc3RfbmFtZRgDIAEoCRIRCglsYXN0X25hbWUY",
            "BCABKAkSIQoZYnVzaW5lc3NfdGVsZXBob25lX251bWJlchgFIAEoCRIfChdt",
            "b2JpbGVfdGVsZXBob25lX251bWJlchgGIAEoCRIdChVob21lX3RlbGVwaG9u",
            "ZV9udW1iZXIYByABKAkSFAoMY29tcGFueV9uYW1lGAggASgJEhsKE2J1c2lu",
            "ZXNzX2ZheF9udW1iZXIYCSABKAkiEwoRUGlja0ZvbGRlclJlcXVlc3QiQgoS",
            "UGlja0ZvbGRlclJlc3BvbnNlEiwKBmZvbGRlchgBIAEoCzIcLnBjLnByb3Rv",
            "Lm91dGxvb2suTWFwaUZvbGRlciJIChdGZXRjaEFsbENvbnRhY3RzUmVxdWVz",
            "dBItCgdmb2xkZXJzGAEgAygLMhwucGMucHJvdG8ub3V0bG9vay5NYXBpRm9s",
            "ZGVyIkcKGEZldGNoQWxsQ29udGFjdHNSZXNwb25zZRIrCghjb250YWN0cxgB",
            "IAMoCzIZLnBjLnByb3RvLm91dGxvb2suQ29udGFjdCJKChpGZXRjaE1hcGlG",
            "b2xkZXJGYWlsZWRFdmVudBIsCgZmb2xkZXIYAiABKAsyHC5wYy5wcm90by5v",
            "dXRsb29rLk1hcGlGb2xkZXJCHgoRbmV0LnBhc2NvbS5jbGllbnRCCVBiT3V0",
            "bG9va2IGcHJvdG8z"));
      // The empty FileDescriptor array means no dependencies are resolved. The outer null, null
      // means no top-level enums or extensions. Each nested entry pairs a CLR type with its static
      // Parser and its property names in field order. The library matches these entries to the
      // descriptor's messages by position, so their order has to follow the declaration order in
      // the bytes. For example, Message lists nine properties plus one oneof, "Msg", while
      // MapiFolder lists three properties and no oneof.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.Message), global::Ixrora.Proto.Outlook.Message.Parser, new[]{ "Id", "Bye", "Failure", "FetchAllContactsRequest", "FetchAllContactsResponse", "FetchMapiFolderFailedEvent", "AbortFetchAllRequest", "PickFolderRequest", "PickFolderResponse" }, new[]{ "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.Bye), global::Ixrora.Proto.Outlook.Bye.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.Failure), global::Ixrora.Proto.Outlook.Failure.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.AbortFetchAllRequest), global::Ixrora.Proto.Outlook.AbortFetchAllRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.MapiFolder), global::Ixrora.Proto.Outlook.MapiFolder.Parser, new[]{ "DisplayName", "EntryId", "StoreId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.Contact), global::Ixrora.Proto.Outlook.Contact.Parser, new[]{ "EntryId", "FullName", "FirstName", "LastName", "BusinessTelephoneNumber", "MobileTelephoneNumber", "HomeTelephoneNumber", "CompanyName", "BusinessFaxNumber" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.PickFolderRequest), global::Ixrora.Proto.Outlook.PickFolderRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.PickFolderResponse), global::Ixrora.Proto.Outlook.PickFolderResponse.Parser, new[]{ "Folder" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.FetchAllContactsRequest), global::Ixrora.Proto.Outlook.FetchAllContactsRequest.Parser, new[]{ "Folders" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.FetchAllContactsResponse), global::Ixrora.Proto.Outlook.FetchAllContactsResponse.Parser, new[]{ "Contacts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixrora.Proto.Outlook.FetchMapiFolderFailedEvent), global::Ixrora.Proto.Outlook.FetchMapiFolderFailedEvent.Parser, new[]{ "Folder" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
