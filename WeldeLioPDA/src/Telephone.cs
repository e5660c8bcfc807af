/*
 * Holds a phone number and its type, both starting as empty strings.
 */
namespace WeldeLioPDA
{
    class Telephone
    {
        public string number;
        public string type;

        public Telephone()
        {
            number = "";
            type = "";
        }
    }
}
