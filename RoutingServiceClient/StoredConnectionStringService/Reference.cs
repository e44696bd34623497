/*
 * Calls a remote service for a stored connection string, using a username, password and name
 * passed on every request. The interface sets the service contract, and the client class derives
 * from the framework's ClientBase to send each call over a channel built from configuration or
 * from code.
 */
namespace RoutingServiceClient.StoredConnectionStringService {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="StoredConnectionStringService.IConnectionStringService")]
    public interface IConnectionStringService {
        
        /// <summary>
        /// These action values name the request and reply messages, so the service must use the
        /// same ones to dispatch the call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionStringService/GetConnectionString", ReplyAction="http://tempuri.org/IConnectionStringService/GetConnectionStringResponse")]
        RoutingService.Common.ConnectionString GetConnectionString(string username, string password, string name);
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConnectionStringServiceClient : global::System.ServiceModel.ClientBase<global::RoutingServiceClient.StoredConnectionStringService.IConnectionStringService>, global::RoutingServiceClient.StoredConnectionStringService.IConnectionStringService {
        
        /// <summary>
        /// Reads the endpoint for this contract's configuration name from the application
        /// configuration.
        /// </summary>
        public ConnectionStringServiceClient() {
        }
        
        public ConnectionStringServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Keeps the named endpoint's binding settings but replaces its address.
        /// </summary>
        public ConnectionStringServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConnectionStringServiceClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Reads no configuration, because the binding and address come from code.
        /// </summary>
        public ConnectionStringServiceClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public RoutingService.Common.ConnectionString GetConnectionString(string username, string password, string name) {
            // Credentials travel as ordinary message parameters, so the binding's security decides
            // how they are protected, and communication faults surface here as exceptions.
            return base.Channel.GetConnectionString(username, password, name);
        }
    }
}
