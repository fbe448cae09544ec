/*
 * Implements IService1: GetData wraps an integer in a fixed message, and GetDataUsingDataContract
 * appends "Suffix" to a CompositeType's string when its flag is true, then returns that same
 * object.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Data.SqlClient;

namespace CyroVik
{
    public class Service1 : IService1
    {
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite == null)
            {
                throw new ArgumentNullException("composite");
            }
            // The argument is changed in place: with the defaults, StringValue becomes "Hello
            // Suffix", and a second call on it gives "Hello SuffixSuffix".
            if (composite.BoolValue)
            {
                composite.StringValue += "Suffix";
            }
            return composite;
        }

       
    }
    [DataContract]
    public class CompositeType
    {
        /// <summary>
        /// These defaults make a new CompositeType take the suffix branch.
        /// </summary>
        bool boolValue = true;
        string stringValue = "Hello ";

        [DataMember]
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        [DataMember]
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }
    }
}
