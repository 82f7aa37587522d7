namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// The icons drawn by SvgHelpers; the toolbox names its blocks after these members.
    /// </summary>
    public enum SvgImageKind
    {
        Close,
        TextFile,
        ExcelFile,
        SqlServerDataset,
        PostgreSqlDataset,
        OracleSqlDataset,
        Case,
        Merge,
        Regex,
        HumanName,
        Address,
        UsAddress,
        Nomenclator,
        Transformation,
        Profiler,
        Match,
        AutoMap,
        AddOutlined,
        RemoveOutlined,
        Add,
        Remove,
        FolderOpen,
        Lock,
        Unlocked,
        Preview
    }
}
