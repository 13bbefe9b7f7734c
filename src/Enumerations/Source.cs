/*
 * Two-value enumeration that tells a Planner source apart from a Maestro source.
 */
namespace C4Importer.Enumerations
{
    public enum Source
    {
        Planner,
        Maestro,
    }
}
