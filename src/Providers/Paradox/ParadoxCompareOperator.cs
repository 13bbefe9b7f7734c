/*
 * Enumerates six comparison operators, from less-than through to not-equal.
 */
namespace C4Importer.Providers.Paradox
{
    public enum ParadoxCompareOperator
    {
        Less,
        LessOrEqual,
        Equal,
        GreaterOrEqual,
        Greater,
        NotEqual
    }
}
