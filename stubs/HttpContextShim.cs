// Mono hosting shim, not project logic. Under Mono, WCF runs the operations on a pool thread where
// HttpContext.Current is null, so Server.MapPath("") in the upload operations fails. This service behavior,
// added to the services in Web.config, sets HttpContext.Current to the request's context before each call.
// It is also their error handler: for a request that it can't read, Mono makes a fault whose code has an empty
// namespace and its host process dies writing it; this gives every error the fault that Mono gives an exception
// thrown by an operation (HTTP 500), which it writes.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

namespace CyroVik.Stubs
{
    public class HttpContextShim : BehaviorExtensionElement, IServiceBehavior, ICallContextInitializer, IErrorHandler
    {
        public override Type BehaviorType { get { return typeof(HttpContextShim); } }

        protected override object CreateBehavior() { return new HttpContextShim(); }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            foreach (ChannelDispatcher channel in host.ChannelDispatchers)
            {
                channel.ErrorHandlers.Add(this);
                foreach (EndpointDispatcher endpoint in channel.Endpoints)
                    foreach (DispatchOperation operation in endpoint.DispatchRuntime.Operations)
                        operation.CallContextInitializers.Add(this);
            }
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

        public void Validate(ServiceDescription description, ServiceHostBase host) { }

        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            object request = OperationContext.Current.RequestContext;
            object context = Property(request, "Context");
            HttpContext previous = HttpContext.Current;
            HttpContext.Current = Property(context, "Source") as HttpContext ?? previous;
            return previous;
        }

        public void AfterInvoke(object correlationState)
        {
            HttpContext.Current = correlationState as HttpContext;
        }

        public bool HandleError(Exception error) { return false; }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            fault = Message.CreateMessage(version, new FaultCode("InternalServiceFault", "http://schemas.microsoft.com/ws/2005/05/addressing/none"),
                "The server was unable to process the request due to an internal error.  The server may be able to return exception details (it depends on the server settings).", null);
        }

        static object Property(object target, string name)
        {
            if (target == null) return null;
            PropertyInfo property = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return property == null ? null : property.GetValue(target, null);
        }
    }
}
