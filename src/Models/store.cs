/*
 * Store row with name, avatar, and physical and map addresses, filled by column name.
 */
namespace WebApplication2.Models
{
    public class store
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Avatar { get; set; }
        public string PhysicAddress { get; set; }
        public string MapAddress { get; set; }
    }
}
