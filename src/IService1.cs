/*
 * Declares a second WCF contract with two POST operations whose bodies are a bare JSON value and a
 * bare CompositeType object.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    [ServiceContract]
    public interface IService1
    {
        /// <summary>
        /// The body is the JSON number itself, such as 5, not an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        string GetData(int value);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CompositeType GetDataUsingDataContract(CompositeType composite);
    }
}
