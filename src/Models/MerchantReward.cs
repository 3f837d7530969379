/*
 * A reward a store offers, priced in points and tied to its store id.
 */
namespace WebApplication2.Models
{
    public class MerchantReward
    {
        public int Id { get; set; }
        public int IdSTORE { get; set; }
        public string Name { get; set; }
        public int Point { get; set; }
    }
}
