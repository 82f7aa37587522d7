namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// Tells RapidChangesAmortizer to hold back saving while the project runs a transaction.
    /// </summary>
    public interface IDbState
    {
        bool IsInTransaction();
    }
}
