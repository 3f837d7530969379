/*
 * Promotion row that also carries the owning store's id.
 */
namespace WebApplication2.Models
{
    public class promotion : dbPromotion
    {
        public int IdSTORE { get; set; }
    }
}
