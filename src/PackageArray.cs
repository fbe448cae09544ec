/*
 * Models one tour package as flat string fields plus four nested lists: itinerary days, hotels,
 * inclusions and exclusions. Each hotel carries its own Day and DestinationID strings rather than
 * a reference to an itinerary entry. Inclusion and exclusion entries each wrap a single name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    public class PackageArray
    {
        public string ID { get; set; }
        public string PackageName { get; set; }
        public string BestTimeToVisit { get; set; }
        /// <summary>
        /// Rate, OriginalRate and DiscountedAmount are independent strings. None is computed from
        /// the others here, so the filler must set all three.
        /// </summary>
        public string Rate { get; set; }
        public string OriginalRate { get; set; }
        public string Childrate_bed { get; set; }
        public string ChildRate { get; set; }
        public string Infant { get; set; }
        public string DiscountedAmount { get; set; }
        public string IsRupees { get; set; }
        public string PersonType { get; set; }
        public string Day { get; set; }
        public string Night { get; set; }
        public string Rating { get; set; }
        public string IsGroupPackage { get; set; }
        public string Image { get; set; }
        public string AvailableDate { get; set; }
		public string CurrencyImage { get; set; }

        /// <summary>
        /// All four lists start empty when the package is built with new, so a package with no
        /// hotels is written with an empty list rather than a missing one.
        /// </summary>
        [DataMember]
        public List<itineraryDayCityArray> itineraryDayCity = new List<itineraryDayCityArray>();
        [DataMember]
        public List<HotelArray> Hotel = new List<HotelArray>();
        [DataMember]
        public List<Inclusionarray> Inclusion = new List<Inclusionarray>();
        [DataMember]
        public List<Exclusionarray> Exclusion = new List<Exclusionarray>();
    }
    public class HotelArray
    {
        public string Day { get; set; }
        public string DestinationID { get; set; }
        public string Name { get; set; }
        public string Star { get; set; }
        public string Address { get; set; }
        public string ID { get; set; }
        public string Website { get; set; }
        public string Image { get; set; }
    }
    /// <summary>
    /// Wrapping the name in an object makes each inclusion serialize as an object with a Name
    /// member instead of a bare string.
    /// </summary>
    public class Inclusionarray
    {
        public string Name { get; set; }
    }
    public class Exclusionarray
    {
        public string Name { get; set; }
    }
}
