namespace WeldeLio.AppModules.CustomerList
{
    /// <summary>
    /// One field offered by the list print dialog (CustomerReport): the column's header and
    /// whether the field is printed (its property name is not needed: fields go by position).
    /// </summary>
    public class FilterEntity
    {
        private string name;
        private bool visible;

        public FilterEntity(string headerText, string dataPropertyName, bool visible)
        {
            this.name = headerText;
            this.visible = visible;
        }

        public string Name
        {
            get { return name; }
        }

        public bool Visible
        {
            get { return visible; }
        }
    }
}
