// Stand-in for the management service: one logged-in (or logging-in) console. It reads ProtoMessage
// requests through the library's XmlTransporter and hands each one to the handler that the state
// registered for its RequestAction. Until the login succeeds, every request but Login is refused.
using System;
using System.Net.Sockets;
using System.Threading;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class Session
    {
        private readonly ServiceState state;
        private readonly ServerChannel channel;
        private readonly XmlTransporter transporter;

        public Session(ServiceState state, TcpClient client)
        {
            this.state = state;
            this.channel = new ServerChannel(client);
            this.transporter = new XmlTransporter(channel);
            this.transporter.DataReceived += transporter_DataReceived;
        }

        public bool IsLoggedIn { get; set; }

        public bool IsConnected { get { return channel.IsConnected; } }

        public void Run()
        {
            Thread thread = new Thread(() =>
            {
                channel.BeginReceive();
                state.Remove(this);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Close()
        {
            channel.Close();
        }

        public void Send(ProtoMessage message)
        {
            if (channel.IsConnected)
            {
                try
                {
                    transporter.Send(message);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Send failed: " + ex.Message);
                }
            }
        }

        private void transporter_DataReceived(object sender, TransporterReceiveEventArgs e)
        {
            if (e.Data == null || e.Data.requests == null)
            {
                return;
            }
            foreach (ProtoRequestType request in e.Data.requests)
            {
                if (request == null)
                {
                    continue;
                }
                Call call = new Call(this, request);
                RequestAction action = (RequestAction)request.actionId;
                ServiceState.Handler handler;
                if (!IsLoggedIn && action != RequestAction.Login)
                {
                    call.Reply(ErrorCode.Unknown);
                }
                else if (state.Handlers.TryGetValue(action, out handler))
                {
                    lock (state.Sync)
                    {
                        try
                        {
                            handler(call);
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("{0} failed: {1}", action, ex);
                            call.Reply(ErrorCode.Unknown);
                        }
                    }
                }
                else
                {
                    Console.Error.WriteLine("No handler for {0}", action);
                    call.Reply(ErrorCode.Unknown);
                }
            }
        }
    }

    /// <summary>
    /// One request as a handler sees it, with the ways to answer it: a response, or for a long
    /// operation OperationStarted first, then notifications, then the final response with the same id.
    /// </summary>
    public class Call
    {
        public Call(Session session, ProtoRequestType request)
        {
            Session = session;
            Request = request;
        }

        public Session Session { get; private set; }

        public ProtoRequestType Request { get; private set; }

        public RequestAction Action { get { return (RequestAction)Request.actionId; } }

        public ProtoResponseType Reply(ErrorCode error)
        {
            return Reply(new ProtoResponseType { errorCode = (int)error });
        }

        public ProtoResponseType Reply(ProtoResponseType response)
        {
            response.requestId = Request.id;
            Session.Send(new ProtoMessage { responses = new[] { response } });
            return response;
        }

        public void Started()
        {
            Reply(ErrorCode.OperationStarted);
        }

        public ProtoNotificationType Notify(NotificationStatus status, float progress)
        {
            ProtoNotificationType notification = new ProtoNotificationType
            {
                requestId = Request.id,
                actionId = Request.actionId,
                operationProgress = progress,
                operationStatus = new ProtoOperationStatusType { statusId = (int)status }
            };
            return Notify(notification);
        }

        public ProtoNotificationType Notify(ProtoNotificationType notification)
        {
            notification.requestId = Request.id;
            notification.actionId = Request.actionId;
            Session.Send(new ProtoMessage { notifications = new[] { notification } });
            return notification;
        }
    }
}
