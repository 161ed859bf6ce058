namespace ZenriLia
{
    /// <summary>
    /// The kinds of database that db.iDatabaseType holds: 1 for MS-Access (Jet), 2 for SQL Server.
    /// </summary>
    public enum DBConnectionType
    {
        Access = 1,
        SQLServer = 2
    }
}
