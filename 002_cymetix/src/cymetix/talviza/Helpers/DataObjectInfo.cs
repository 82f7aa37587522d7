namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// Schema and name of a table or view; Schema is empty when the full name carries none.
    /// </summary>
    public class DataObjectInfo
    {
        public string Schema { get; set; }
        public string Name { get; set; }
    }
}
