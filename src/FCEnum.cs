/*
 * Functional constraint codes as an enum; ST is 0 and OR is 12.
 */
namespace SCLLib
{
    public enum FCEnum
    {
        ST,
        MX,
        CO,
        SP,
        SG,
        SE,
        SV,
        CF,
        DC,
        EX,
        SR,
        BL,
        OR,
    }
}
