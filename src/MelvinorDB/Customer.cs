/*
 * A customer that records point to through their nullable Customerid.
 */
namespace MelvinorDB
{
    public partial class Customer
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
}
