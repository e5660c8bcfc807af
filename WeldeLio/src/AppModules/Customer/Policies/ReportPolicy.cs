namespace WeldeLio.AppModules.Customer.Policies
{
    /// <summary>
    /// One policy line of a printed bill (ReportGenerator.Policies): what is insured, the policy
    /// number, the premium, the commission rate in per cent and the amount to pay.
    /// </summary>
    class ReportPolicy
    {
        private string name;
        private string number;
        private double height;
        private double provision;
        private decimal payment;

        public ReportPolicy(string name, string number, double height, double provision, decimal payment)
        {
            this.name = name;
            this.number = number;
            this.height = height;
            this.provision = provision;
            this.payment = payment;
        }

        public string Name
        {
            get { return name; }
        }

        public string Number
        {
            get { return number; }
        }

        public double Height
        {
            get { return height; }
        }

        public double Provision
        {
            get { return provision; }
        }

        public decimal Payment
        {
            get { return payment; }
        }
    }
}
