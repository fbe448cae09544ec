/*
 * Plain holder of four settable string properties describing one facility and its hotel, with no
 * serialization attributes.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    public class IntineryhotelFacilityListray
    {
        public String FacilityID { get; set; }
        public String HotelID { get; set; }
        public String FacilityName { get; set; }
        public String FacilityImage { get; set; }
    }
}
