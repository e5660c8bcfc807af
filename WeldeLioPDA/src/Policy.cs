/*
 * Holds a policy number and its start and end dates as strings, all starting empty.
 */
namespace WeldeLioPDA
{
    class Policy
    {
        public string number;
        public string startDate;
        public string endDate;

        public Policy()
        {
            number = "";
            startDate = "";
            endDate = "";
        }
    }
}
