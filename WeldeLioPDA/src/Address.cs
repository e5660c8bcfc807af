/*
 * Holds an address's city, street, zip code, description and type as strings, each starting empty
 * rather than null.
 */
namespace WeldeLioPDA
{
    class Address
    {
        public string city;
        public string street;
        public string zipCode;
        public string description;
        public string type;

        public Address()
        {
            city = "";
            street = "";
            zipCode = "";
            description = "";
            type = "";
        }
    }
}
