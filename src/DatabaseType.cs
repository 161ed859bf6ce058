namespace ZenriLia
{
    /// <summary>
    /// The database kinds that ProfitabilityCommon compares db.iDatabaseType with: 1 for an
    /// Access (Jet) database, whose SQL marks dates with #.
    /// </summary>
    public enum DatabaseType
    {
        Access2007 = 1,
        SQLServer = 2
    }
}
