/*
 * Sample mode names that SampledValueControl parses; the attribute text must match a name exactly.
 */
namespace SCLLib
{
    public enum SmpMod
    {
        SmpPerPeriod,
        SmpPerSec,
        SecPerSmp
    }
}
