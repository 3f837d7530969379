/*
 * Store listing entry with image, physical and map addresses, promotion text and a start and end
 * day; both days are non-nullable.
 */
using System;

namespace WebApplication2.Models
{
    public class listStoreClient
    {
        public int id { get; set; }
        public string Name { get; set; }
        public string img { get; set; }
        public string PhysicalAddress { get; set; }
        public string MapAddress { get; set; }
        public string promotion { get; set; }
        public DateTime daystart { get; set; }
        public DateTime dayend { get; set; }
    }
}
