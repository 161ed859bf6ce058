/*
 * Integer codes for kinds of date filter; the values are set explicitly and are not in order.
 */
namespace ZenriLia.Enumerations
{
    public enum DateIdentifierEnum
    {
        BasicWhere = 2,
        AgingDate = 1,
        Between = 6,
        BetweenExt = 7,
        LabourBurden = 8,
        LabourBurdenExt = 14
    }
}
