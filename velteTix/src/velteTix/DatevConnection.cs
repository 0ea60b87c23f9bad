/*
 * Serves the DATEV client over the WebSocket connection that PcShared.Connection runs, parsing
 * each incoming Message from protobuf bytes and serializing each answer back. ProcessMessage
 * checks every request field in turn. Call requests go through Notify to the native library and
 * SDD requests go to DatevSDD.SDD, and each request present gets its own answer carrying the
 * request's Id. A Bye awaits ExitDelayed.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Google.Protobuf;
using Ixrora.Proto.Datev;
using PcShared;

namespace velteTix
{
    public class DatevConnection : PcShared.Connection<Message, Message>
    {
        /// <summary>
        /// Has the same shape as the DatevInterop notification imports, so Notify can take any of
        /// them.
        /// </summary>
        private delegate int Notification(ref DatevInterop.CallData callData);

        public DatevConnection(string uri, Logger logger) : base(uri, logger)
        {
        }

        protected override void AfterSend(Message msg)
        {
        }

        protected override Message Parse(MemoryStream ms)
        {
            return Message.Parser.ParseFrom(ms);
        }

        /// <summary>
        /// Copies the request's Id into the answer, which is how the tests pair answers with
        /// requests.
        /// </summary>
        Message responseMessage(Message request)
        {
            return new Message
            {
                Id = request.Id
            };
        }

        /// <summary>
        /// Hands the request's call data to DATEV and returns the library's answer, with the call
        /// data as it came back.
        /// </summary>
        private bool Notify(Notification notification, Ixrora.Proto.Datev.CallData request, out Ixrora.Proto.Datev.CallData result)
        {
            // Copies the strings into unmanaged memory; sent keeps the original pointers, so they
            // are freed even if the library writes other pointers into callData.
            var sent = DatevInterop.ProtoToCallData(request);
            var callData = sent;
            try
            {
                var success = DatevInterop.DatevIntResultToBool(notification(ref callData));
                // Converts the result before finally runs, while the strings callData points to
                // are still allocated if the library left them in place.
                result = DatevInterop.CallDataToProto(callData);
                return success;
            }
            finally
            {
                // Runs both on success and when the native call throws.
                DatevInterop.FreeCallData(sent);
            }
        }

        protected override async Task ProcessMessage(Message msg)
        {
            if (msg.Bye != null)
            {
                logger.Log(Logger.LogLevel.Debug, LOG, "received bye from belrelio Client, shutting down");

                await ExitDelayed();
            }

            // One variable serves as the out target of every call request, and each branch reads
            // it right after its own Notify.
            Ixrora.Proto.Datev.CallData callData;

            if (msg.NewCallRequest != null)
            {
                var response = responseMessage(msg);
                response.NewCallResponse = new NewCallResponse { Success = Notify(DatevInterop.DatevNewCall, msg.NewCallRequest.CallData, out callData) };
                response.NewCallResponse.CallData = callData;
                SendMessage(response);
            }

            if (msg.CallStateChangedRequest != null)
            {
                var response = responseMessage(msg);
                response.CallStateChangedResponse = new CallStateChangedResponse { Success = Notify(DatevInterop.DatevCallStateChanged, msg.CallStateChangedRequest.CallData, out callData) };
                response.CallStateChangedResponse.CallData = callData;
                SendMessage(response);
            }

            if (msg.CallAdressatChangedRequest != null)
            {
                var response = responseMessage(msg);
                response.CallAdressatChangedResponse = new CallAdressatChangedResponse { Success = Notify(DatevInterop.DatevCallAdressatChanged, msg.CallAdressatChangedRequest.CallData, out callData) };
                response.CallAdressatChangedResponse.CallData = callData;
                SendMessage(response);
            }

            if (msg.NewJournalRequest != null)
            {
                var response = responseMessage(msg);
                response.NewJournalResponse = new NewJournalResponse { Success = Notify(DatevInterop.DatevNewJournal, msg.NewJournalRequest.CallData, out callData) };
                response.NewJournalResponse.CallData = callData;
                SendMessage(response);
            }

            if (msg.SddQueryAllRequest != null)
            {
                var response = responseMessage(msg);
                response.SddQueryAllResponse = new SddQueryAllResponse();
                try
                {
                    // QueryAll builds its whole list before AddRange, so a failure while reading
                    // or parsing leaves Entries empty.
                    response.SddQueryAllResponse.Entries.AddRange(DatevSDD.SDD.QueryAll(msg.SddQueryAllRequest.AllContacts, msg.SddQueryAllRequest.Institutions));
                }
                catch (System.Exception ex)
                {
                    logger.Log(Logger.LogLevel.Critical, LOG, $"Failed to read SDD: {ex}");
                    // The failure goes into the answer itself, so the client still gets a reply
                    // with the request's Id.
                    response.SddQueryAllResponse.Failure = new Failure();
                }
                SendMessage(response);
            }

            if (msg.UploadSddPhonebookInternalRequest != null)
            {
                var request = msg.UploadSddPhonebookInternalRequest;
                var response = responseMessage(msg);
                response.UploadSddPhonebookInternalResponse = new UploadSddPhonebookInternalResponse();
                try
                {
                    // StringContent sends the lines as UTF-8, and the next line replaces its
                    // default content type with the one the request names.
                    var content = new StringContent(DatevSDD.SDD.PhonebookJsonLines());
                    // A content type that fails to parse throws here and lands in the catch below,
                    // as an unreachable target does.
                    content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.ContentType);
                    using (var client = new HttpClient())
                    using (var result = await client.PostAsync(request.TargetUrl, content))
                    {
                        response.UploadSddPhonebookInternalResponse.HttpStatus = (int)result.StatusCode;
                        response.UploadSddPhonebookInternalResponse.Success = result.IsSuccessStatusCode;
                        if (!result.IsSuccessStatusCode)
                        {
                            // HttpStatus and Success are already set, so the reason phrase is the
                            // only detail added.
                            response.UploadSddPhonebookInternalResponse.ErrorMessage = result.ReasonPhrase ?? String.Empty;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    logger.Log(Logger.LogLevel.Critical, LOG, $"Failed to upload SDD phonebook to {request.TargetUrl}: {ex}");
                    // After an exception HttpStatus stays 0 and Success stays false, the defaults
                    // of the fresh response.
                    response.UploadSddPhonebookInternalResponse.ErrorMessage = ex.Message;
                }
                SendMessage(response);
            }
        }

        protected override ArraySegment<byte> Serialize(Message msg)
        {
            return new ArraySegment<byte>(msg.ToByteArray());
        }

        /// <summary>
        /// The DATEV message has no failure of its own, so a failed request is answered with its Id
        /// alone; msg may be null here, and the answer then has Id 0.
        /// </summary>
        public override Message GenerateFailureMessage(Message msg, System.Exception ex)
        {
            return new Message
            {
                Id = msg?.Id ?? 0
            };
        }
    }
}
